using System;
using LiveChartsCore.Drawing;
using SkiaSharp;

namespace LiveChartsCore.SkiaSharpView.Drawing.Geometries;

/// <summary>Draws a path of a geometry that has a color of its own.</summary>
internal static class ColoredDrawing
{
    /// <summary>
    /// Draws the path with the context's active paint; a filling paint takes the geometry's color
    /// for it, unless the color is empty. An outline keeps the paint's own color.
    /// </summary>
    public static void Draw(DrawingContext context, LvcColor color, Action<SKCanvas, SKPaint> draw)
    {
        var ctx = (SkiaSharpDrawingContext)context;
        if (ctx.ActiveSkiaPaint is not { } paint) return;
        var original = paint.Color;
        if (!color.IsEmpty && paint.Style != SKPaintStyle.Stroke) paint.Color = color.AsSKColor();
        try
        {
            draw(ctx.Canvas, paint);
        }
        finally
        {
            paint.Color = original;
        }
    }
}
