using LiveChartsCore.Drawing;
using SkiaSharp;

namespace LiveChartsCore.SkiaSharpView.Drawing.Geometries;

/// <summary>
/// A path of cubic bezier segments, started at the first segment's end; when closed to the pivot,
/// it runs down (or across, for a horizontal pivot) to <see cref="BaseVectorGeometry.Pivot"/> at
/// both ends, so its fill is the area between the curve and the pivot.
/// </summary>
public class CubicBezierAreaGeometry : BaseVectorGeometry
{
    /// <inheritdoc/>
    public override void Draw(DrawingContext context)
    {
        var ctx = (SkiaSharpDrawingContext)context;
        if (ctx.ActiveSkiaPaint is not { } paint || Commands.Count == 0) return;

        var close = ClosingMethod == VectorClosingMethod.CloseToPivot;
        var pivot = Pivot;
        var segmentsValid = true;
        using var path = new SKPath();
        Segment? last = null;

        foreach (var segment in Commands)
        {
            segment.IsValid = true;
            segment.CurrentTime = CurrentTime;

            if (last is null)
            {
                if (close)
                {
                    path.MoveTo(IsPivotHorizontal ? pivot : segment.Xj, IsPivotHorizontal ? segment.Yj : pivot);
                    path.LineTo(segment.Xj, segment.Yj);
                }
                else
                {
                    path.MoveTo(segment.Xj, segment.Yj);
                }
            }
            else
            {
                path.CubicTo(segment.Xi, segment.Yi, segment.Xm, segment.Ym, segment.Xj, segment.Yj);
            }

            segmentsValid &= segment.IsValid;
            last = segment;
        }

        if (close)
        {
            path.LineTo(IsPivotHorizontal ? pivot : last!.Xj, IsPivotHorizontal ? last!.Yj : pivot);
            path.Close();
        }

        ctx.Canvas.DrawPath(path, paint);
        if (!segmentsValid) IsValid = false;
    }
}
