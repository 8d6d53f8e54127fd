using LiveChartsCore.Drawing;
using SkiaSharp;

namespace LiveChartsCore.SkiaSharpView.Drawing.Geometries;

/// <summary>
/// An ellipse filling its X, Y, Width, Height box (a circle when the box is square).
/// </summary>
public class CircleGeometry : BoundedDrawnGeometry
{
    /// <inheritdoc/>
    public override void Draw(DrawingContext context)
    {
        var ctx = (SkiaSharpDrawingContext)context;
        if (ctx.ActiveSkiaPaint is not { } paint) return;
        var w = Width;
        var h = Height;
        ctx.Canvas.DrawOval(X + w / 2f, Y + h / 2f, System.Math.Abs(w / 2f), System.Math.Abs(h / 2f), paint);
    }
}
