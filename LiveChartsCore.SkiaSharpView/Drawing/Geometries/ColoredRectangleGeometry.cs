using System.Collections.Generic;
using LiveChartsCore.Drawing;
using LiveChartsCore.Generators;
using LiveChartsCore.Motion;
using SkiaSharp;

namespace LiveChartsCore.SkiaSharpView.Drawing.Geometries;

/// <summary>
/// A rectangle drawn in a color of its own: a filling paint takes <see cref="Color"/> for it (an
/// empty color keeps the paint's); an outline keeps the paint's color.
/// </summary>
public class ColoredRectangleGeometry : BoundedDrawnGeometry, IColoredGeometry
{
    private readonly ColorMotionProperty _colorMotionProperty = new(LvcColor.Empty);

    /// <inheritdoc/>
    [MotionProperty]
    public LvcColor Color { get => _colorMotionProperty.GetMovement(this); set => _colorMotionProperty.SetMovement(value, this); }

    /// <summary>The definitions of the rectangle's properties, inherited ones included.</summary>
    public static new Dictionary<string, PropertyDefinition> PropertyDefinitions { get; } = Merge(new()
    {
        { nameof(Color), new(nameof(Color), typeof(LvcColor), g => ((ColoredRectangleGeometry)g).Color, (g, v) => ((ColoredRectangleGeometry)g).Color = v is LvcColor c ? c : LvcColor.Empty, g => ((ColoredRectangleGeometry)g)._colorMotionProperty) },
    }, BoundedDrawnGeometry.PropertyDefinitions);

    /// <inheritdoc/>
    protected override Dictionary<string, PropertyDefinition> GetPropertyDefinitions() => PropertyDefinitions;

    /// <inheritdoc/>
    public override void Draw(DrawingContext context)
    {
        var ctx = (SkiaSharpDrawingContext)context;
        if (ctx.ActiveSkiaPaint is not { } paint) return;
        var original = paint.Color;
        var color = Color;
        if (!color.IsEmpty && paint.Style != SKPaintStyle.Stroke) paint.Color = color.AsSKColor();
        try
        {
            ctx.Canvas.DrawRect(new SKRect(X, Y, X + Width, Y + Height).Standardized, paint);
        }
        finally
        {
            paint.Color = original;
        }
    }
}
