using System.Collections.Generic;
using LiveChartsCore.Generators;
using LiveChartsCore.Motion;

namespace LiveChartsCore.Drawing;

/// <summary>
/// A straight line from (X, Y) to (X1, Y1).
/// </summary>
public abstract class BaseLineGeometry : DrawnGeometry
{
    private readonly FloatMotionProperty _x1MotionProperty = new(0f);
    private readonly FloatMotionProperty _y1MotionProperty = new(0f);

    /// <summary>Gets or sets the x of the end.</summary>
    [MotionProperty]
    public float X1 { get => _x1MotionProperty.GetMovement(this); set => _x1MotionProperty.SetMovement(value, this); }

    /// <summary>Gets or sets the y of the end.</summary>
    [MotionProperty]
    public float Y1 { get => _y1MotionProperty.GetMovement(this); set => _y1MotionProperty.SetMovement(value, this); }

    /// <summary>The definitions of the line's properties, inherited ones included.</summary>
    public static new Dictionary<string, PropertyDefinition> PropertyDefinitions { get; } = Merge(new()
    {
        { nameof(X1), new(nameof(X1), typeof(float), g => ((BaseLineGeometry)g).X1, (g, v) => ((BaseLineGeometry)g).X1 = v is float f ? f : 0f, g => ((BaseLineGeometry)g)._x1MotionProperty) },
        { nameof(Y1), new(nameof(Y1), typeof(float), g => ((BaseLineGeometry)g).Y1, (g, v) => ((BaseLineGeometry)g).Y1 = v is float f ? f : 0f, g => ((BaseLineGeometry)g)._y1MotionProperty) },
    }, DrawnGeometry.PropertyDefinitions);

    /// <inheritdoc/>
    protected override Dictionary<string, PropertyDefinition> GetPropertyDefinitions() => PropertyDefinitions;

    /// <inheritdoc/>
    public override LvcSize Measure() => new(System.Math.Abs(X1 - X), System.Math.Abs(Y1 - Y));
}
