using System;
using LiveChartsCore.Drawing;
using SkiaSharp;

namespace LiveChartsCore.SkiaSharpView.Drawing.Geometries;

/// <summary>
/// A link of the sankey circular layout: it runs along the circle from the first source point to
/// the second, curves through the centre to the first target point, runs along the circle to the
/// second target point and curves back through the centre.
/// </summary>
public class SankeyChordRibbonGeometry : BaseSankeyChordRibbonGeometry
{
    /// <inheritdoc/>
    public override void Draw(DrawingContext context)
    {
        var c = new SKPoint(CenterX, CenterY);
        var s0 = new SKPoint(SourceP0X, SourceP0Y);
        var s1 = new SKPoint(SourceP1X, SourceP1Y);
        var t0 = new SKPoint(TargetP0X, TargetP0Y);
        var t1 = new SKPoint(TargetP1X, TargetP1Y);
        ColoredDrawing.Draw(context, Color, (canvas, paint) =>
        {
            using var path = new SKPath();
            path.MoveTo(s0);
            AlongCircle(path, c, s0, s1);
            path.QuadTo(c, t0);
            AlongCircle(path, c, t0, t1);
            path.QuadTo(c, s0);
            path.Close();
            canvas.DrawPath(path, paint);
        });
    }

    // the clockwise arc around c from a to b (at a's distance from c)
    private static void AlongCircle(SKPath path, SKPoint c, SKPoint a, SKPoint b)
    {
        var r = SKPoint.Distance(c, a);
        if (r < 0.5f)
        {
            path.LineTo(b);
            return;
        }
        var from = (float)(Math.Atan2(a.Y - c.Y, a.X - c.X) * 180 / Math.PI);
        var to = (float)(Math.Atan2(b.Y - c.Y, b.X - c.X) * 180 / Math.PI);
        var sweep = ((to - from) % 360 + 360) % 360;
        if (sweep < 0.01f) { path.LineTo(b); return; }
        path.ArcTo(new SKRect(c.X - r, c.Y - r, c.X + r, c.Y + r), from, sweep, false);
    }
}
