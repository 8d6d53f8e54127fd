using System.Collections.Generic;
using LiveChartsCore.Generators;
using LiveChartsCore.Motion;

namespace LiveChartsCore.Drawing;

/// <summary>
/// A ribbon of the sankey column layout: it leaves a node bar at (X, Y), reaches the next bar at
/// (X1, Y1), keeps <see cref="Thickness"/> along its length, and bends smoothly in between.
/// </summary>
public abstract class BaseSankeyLinkGeometry : DrawnGeometry, IColoredGeometry
{
    private readonly ColorMotionProperty _colorMotionProperty = new(LvcColor.Empty);
    private readonly FloatMotionProperty _x1MotionProperty = new(0f);
    private readonly FloatMotionProperty _y1MotionProperty = new(0f);
    private readonly FloatMotionProperty _thicknessMotionProperty = new(0f);

    /// <summary>Gets or sets the color; empty draws with the paint's own color.</summary>
    [MotionProperty]
    public LvcColor Color { get => _colorMotionProperty.GetMovement(this); set => _colorMotionProperty.SetMovement(value, this); }

    /// <summary>Gets or sets the x where the ribbon reaches its target.</summary>
    [MotionProperty]
    public float X1 { get => _x1MotionProperty.GetMovement(this); set => _x1MotionProperty.SetMovement(value, this); }

    /// <summary>Gets or sets the y of the ribbon's top edge at its target.</summary>
    [MotionProperty]
    public float Y1 { get => _y1MotionProperty.GetMovement(this); set => _y1MotionProperty.SetMovement(value, this); }

    /// <summary>Gets or sets the thickness of the ribbon.</summary>
    [MotionProperty]
    public float Thickness { get => _thicknessMotionProperty.GetMovement(this); set => _thicknessMotionProperty.SetMovement(value, this); }

    /// <summary>The definitions of the ribbon's properties, inherited ones included.</summary>
    public static new Dictionary<string, PropertyDefinition> PropertyDefinitions { get; } = Merge(new()
    {
        { nameof(Color), new(nameof(Color), typeof(LvcColor), g => ((BaseSankeyLinkGeometry)g).Color, (g, v) => ((BaseSankeyLinkGeometry)g).Color = v is LvcColor c ? c : LvcColor.Empty, g => ((BaseSankeyLinkGeometry)g)._colorMotionProperty) },
        { nameof(X1), new(nameof(X1), typeof(float), g => ((BaseSankeyLinkGeometry)g).X1, (g, v) => ((BaseSankeyLinkGeometry)g).X1 = v is float f ? f : 0f, g => ((BaseSankeyLinkGeometry)g)._x1MotionProperty) },
        { nameof(Y1), new(nameof(Y1), typeof(float), g => ((BaseSankeyLinkGeometry)g).Y1, (g, v) => ((BaseSankeyLinkGeometry)g).Y1 = v is float f ? f : 0f, g => ((BaseSankeyLinkGeometry)g)._y1MotionProperty) },
        { nameof(Thickness), new(nameof(Thickness), typeof(float), g => ((BaseSankeyLinkGeometry)g).Thickness, (g, v) => ((BaseSankeyLinkGeometry)g).Thickness = v is float f ? f : 0f, g => ((BaseSankeyLinkGeometry)g)._thicknessMotionProperty) },
    }, DrawnGeometry.PropertyDefinitions);

    /// <inheritdoc/>
    protected override Dictionary<string, PropertyDefinition> GetPropertyDefinitions() => PropertyDefinitions;

    /// <inheritdoc/>
    public override LvcSize Measure() => new(System.Math.Abs(X1 - X), System.Math.Abs(Y1 - Y) + Thickness);
}
