using LiveChartsCore.Drawing;
using SkiaSharp;

namespace LiveChartsCore.SkiaSharpView.Drawing.Geometries;

/// <summary>
/// A path of step segments, started at the first segment's end: each later segment runs straight
/// to its corner (Xi, Yi), then to its end (Xj, Yj). When closed to the pivot it runs down (or
/// across) to <see cref="BaseVectorGeometry.Pivot"/> at both ends, so its fill is the area under the steps.
/// </summary>
public class StepLineAreaGeometry : BaseVectorGeometry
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
                path.LineTo(segment.Xi, segment.Yi);
                path.LineTo(segment.Xj, segment.Yj);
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
