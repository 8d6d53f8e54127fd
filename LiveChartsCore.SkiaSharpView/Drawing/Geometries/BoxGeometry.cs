using LiveChartsCore.Drawing;
using SkiaSharp;

namespace LiveChartsCore.SkiaSharpView.Drawing.Geometries;

/// <summary>
/// A box of a box plot: a filling paint fills the box between the quartiles; a stroking paint
/// draws the box's outline, the median line across it, and the whiskers from the box to the
/// maximum and the minimum, each ended by a cap half the box wide.
/// </summary>
public class BoxGeometry : BaseBoxGeometry
{
    /// <inheritdoc/>
    public override void Draw(DrawingContext context)
    {
        var ctx = (SkiaSharpDrawingContext)context;
        if (ctx.ActiveSkiaPaint is not { } paint) return;
        var canvas = ctx.Canvas;
        var (x, w) = (X, Width);
        var box = new SKRect(x, ThirdQuartile, x + w, FirstQuartile).Standardized;

        if (paint.Style == SKPaintStyle.Fill)
        {
            canvas.DrawRect(box, paint);
            return;
        }

        var cx = x + w / 2f;
        var (max, min) = (Y, Y + Height);
        canvas.DrawRect(box, paint);
        canvas.DrawLine(x, Median, x + w, Median, paint);
        canvas.DrawLine(cx, max, cx, ThirdQuartile, paint);
        canvas.DrawLine(cx, FirstQuartile, cx, min, paint);
        canvas.DrawLine(cx - w / 4f, max, cx + w / 4f, max, paint);
        canvas.DrawLine(cx - w / 4f, min, cx + w / 4f, min, paint);
    }
}
