using System.Collections.Generic;
using LiveChartsCore.Generators;
using LiveChartsCore.Motion;

namespace LiveChartsCore.Drawing;

/// <summary>
/// A box of a box plot, in pixels: X and Width place it across; Y is the maximum (the top
/// whisker's end) and Y + Height the minimum (the bottom whisker's end); <see cref="ThirdQuartile"/>
/// and <see cref="FirstQuartile"/> bound the box and <see cref="Median"/> crosses it.
/// </summary>
public abstract class BaseBoxGeometry : BoundedDrawnGeometry
{
    private readonly FloatMotionProperty _thirdQuartileMotionProperty = new(0f);
    private readonly FloatMotionProperty _firstQuartileMotionProperty = new(0f);
    private readonly FloatMotionProperty _medianMotionProperty = new(0f);

    /// <summary>Gets or sets the y of the third quartile (the box's top).</summary>
    [MotionProperty]
    public float ThirdQuartile { get => _thirdQuartileMotionProperty.GetMovement(this); set => _thirdQuartileMotionProperty.SetMovement(value, this); }

    /// <summary>Gets or sets the y of the first quartile (the box's bottom).</summary>
    [MotionProperty]
    public float FirstQuartile { get => _firstQuartileMotionProperty.GetMovement(this); set => _firstQuartileMotionProperty.SetMovement(value, this); }

    /// <summary>Gets or sets the y of the median line.</summary>
    [MotionProperty]
    public float Median { get => _medianMotionProperty.GetMovement(this); set => _medianMotionProperty.SetMovement(value, this); }

    /// <summary>The definitions of the box's properties, inherited ones included.</summary>
    public static new Dictionary<string, PropertyDefinition> PropertyDefinitions { get; } = Merge(new()
    {
        { nameof(ThirdQuartile), new(nameof(ThirdQuartile), typeof(float), g => ((BaseBoxGeometry)g).ThirdQuartile, (g, v) => ((BaseBoxGeometry)g).ThirdQuartile = v is float f ? f : 0f, g => ((BaseBoxGeometry)g)._thirdQuartileMotionProperty) },
        { nameof(FirstQuartile), new(nameof(FirstQuartile), typeof(float), g => ((BaseBoxGeometry)g).FirstQuartile, (g, v) => ((BaseBoxGeometry)g).FirstQuartile = v is float f ? f : 0f, g => ((BaseBoxGeometry)g)._firstQuartileMotionProperty) },
        { nameof(Median), new(nameof(Median), typeof(float), g => ((BaseBoxGeometry)g).Median, (g, v) => ((BaseBoxGeometry)g).Median = v is float f ? f : 0f, g => ((BaseBoxGeometry)g)._medianMotionProperty) },
    }, BoundedDrawnGeometry.PropertyDefinitions);

    /// <inheritdoc/>
    protected override Dictionary<string, PropertyDefinition> GetPropertyDefinitions() => PropertyDefinitions;
}
