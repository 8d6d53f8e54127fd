using System.Collections.Generic;
using LiveChartsCore.Drawing;
using LiveChartsCore.Generators;
using LiveChartsCore.Motion;

namespace LiveChartsCore.SkiaSharpView.Drawing.Geometries;

/// <summary>
/// A rounded rectangle drawn in a color of its own: a filling paint takes <see cref="Color"/> for
/// it (an empty color keeps the paint's), an outline keeps the paint's color.
/// </summary>
public class ColoredRoundedRectangleGeometry : RoundedRectangleGeometry, IColoredGeometry
{
    private readonly ColorMotionProperty _colorMotionProperty = new(LvcColor.Empty);

    /// <inheritdoc/>
    [MotionProperty]
    public LvcColor Color { get => _colorMotionProperty.GetMovement(this); set => _colorMotionProperty.SetMovement(value, this); }

    /// <summary>The definitions of the rectangle's properties, inherited ones included.</summary>
    public static new Dictionary<string, PropertyDefinition> PropertyDefinitions { get; } = Merge(new()
    {
        { nameof(Color), new(nameof(Color), typeof(LvcColor), g => ((ColoredRoundedRectangleGeometry)g).Color, (g, v) => ((ColoredRoundedRectangleGeometry)g).Color = v is LvcColor c ? c : LvcColor.Empty, g => ((ColoredRoundedRectangleGeometry)g)._colorMotionProperty) },
    }, RoundedRectangleGeometry.PropertyDefinitions);

    /// <inheritdoc/>
    protected override Dictionary<string, PropertyDefinition> GetPropertyDefinitions() => PropertyDefinitions;

    /// <inheritdoc/>
    public override void Draw(DrawingContext context) =>
        ColoredDrawing.Draw(context, Color, (_, _) => base.Draw(context));
}
