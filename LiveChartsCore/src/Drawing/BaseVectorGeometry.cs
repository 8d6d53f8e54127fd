using System.Collections.Generic;
using LiveChartsCore.Generators;
using LiveChartsCore.Motion;

namespace LiveChartsCore.Drawing;

/// <summary>How a path is closed when it is filled.</summary>
public enum VectorClosingMethod
{
    /// <summary>Left open: only stroked.</summary>
    NotClosed,
    /// <summary>Closed down to the pivot, so the fill is the area between the path and the pivot.</summary>
    CloseToPivot
}

/// <summary>
/// A path made of <see cref="Segment"/>s, each drawn from the end of the one before; when closed
/// to the pivot its fill reaches down (or across) to <see cref="Pivot"/>.
/// </summary>
public abstract class BaseVectorGeometry : DrawnGeometry
{
    private readonly FloatMotionProperty _pivotMotionProperty = new(0f);

    /// <summary>Gets the segments, in drawing order.</summary>
    public LinkedList<Segment> Commands { get; } = new();

    /// <summary>Gets or sets how the path is closed.</summary>
    public VectorClosingMethod ClosingMethod { get; set; }

    /// <summary>Gets or sets the pixel the fill closes to.</summary>
    [MotionProperty]
    public float Pivot { get => _pivotMotionProperty.GetMovement(this); set => _pivotMotionProperty.SetMovement(value, this); }

    /// <summary>Gets or sets whether the pivot is a y (vertical values) or an x (horizontal values).</summary>
    public bool IsPivotHorizontal { get; set; }

    /// <summary>The definitions of the path's properties, inherited ones included.</summary>
    public static new Dictionary<string, PropertyDefinition> PropertyDefinitions { get; } = Merge(new()
    {
        { nameof(Pivot), new(nameof(Pivot), typeof(float), g => ((BaseVectorGeometry)g).Pivot, (g, v) => ((BaseVectorGeometry)g).Pivot = v is float f ? f : 0f, g => ((BaseVectorGeometry)g)._pivotMotionProperty) },
    }, DrawnGeometry.PropertyDefinitions);

    /// <inheritdoc/>
    protected override Dictionary<string, PropertyDefinition> GetPropertyDefinitions() => PropertyDefinitions;
}
