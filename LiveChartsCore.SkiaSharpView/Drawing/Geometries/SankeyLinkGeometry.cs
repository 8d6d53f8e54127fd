using LiveChartsCore.Drawing;
using SkiaSharp;

namespace LiveChartsCore.SkiaSharpView.Drawing.Geometries;

/// <summary>
/// The ribbon joining two node bars in the sankey column layout: its top and bottom edges are
/// cubic curves, flat where they meet the bars.
/// </summary>
public class SankeyLinkGeometry : BaseSankeyLinkGeometry
{
    /// <inheritdoc/>
    public override void Draw(DrawingContext context)
    {
        var t = Thickness;
        if (t <= 0) return;
        var (x0, y0, x1, y1) = (X, Y, X1, Y1);
        var mx = (x0 + x1) / 2;
        ColoredDrawing.Draw(context, Color, (canvas, paint) =>
        {
            using var path = new SKPath();
            path.MoveTo(x0, y0);
            path.CubicTo(mx, y0, mx, y1, x1, y1);
            path.LineTo(x1, y1 + t);
            path.CubicTo(mx, y1 + t, mx, y0 + t, x0, y0 + t);
            path.Close();
            canvas.DrawPath(path, paint);
        });
    }
}
