using System;
using LiveChartsCore.Drawing;
using SkiaSharp;

namespace LiveChartsCore.SkiaSharpView.Drawing.Geometries;

/// <summary>The drawing the vector paths (cubic bezier and step line areas) share; they differ only in how a segment joins the path.</summary>
internal static class VectorPathDrawing
{
    /// <summary>
    /// Draws the geometry's segments as one path with the active paint: it starts at the first
    /// segment's end (coming from <see cref="BaseVectorGeometry.Pivot"/> when closed to it), each
    /// later segment joins through <paramref name="addSegment"/>, and a path closed to the pivot
    /// runs back to it at the end. Each segment is read at the geometry's time; one still moving
    /// marks the geometry not valid.
    /// </summary>
    public static void Draw(BaseVectorGeometry geometry, DrawingContext context, Action<SKPath, Segment> addSegment)
    {
        var ctx = (SkiaSharpDrawingContext)context;
        if (ctx.ActiveSkiaPaint is not { } paint || geometry.Commands.Count == 0) return;

        var close = geometry.ClosingMethod == VectorClosingMethod.CloseToPivot;
        var horizontal = geometry.IsPivotHorizontal;
        var pivot = geometry.Pivot;
        var segmentsValid = true;
        using var path = new SKPath();
        Segment? last = null;

        foreach (var segment in geometry.Commands)
        {
            segment.IsValid = true;
            segment.CurrentTime = geometry.CurrentTime;

            if (last is null)
            {
                if (close)
                {
                    path.MoveTo(horizontal ? pivot : segment.Xj, horizontal ? segment.Yj : pivot);
                    path.LineTo(segment.Xj, segment.Yj);
                }
                else
                {
                    path.MoveTo(segment.Xj, segment.Yj);
                }
            }
            else
            {
                addSegment(path, segment);
            }

            segmentsValid &= segment.IsValid;
            last = segment;
        }

        if (close)
        {
            path.LineTo(horizontal ? pivot : last!.Xj, horizontal ? last!.Yj : pivot);
            path.Close();
        }

        ctx.Canvas.DrawPath(path, paint);
        if (!segmentsValid) geometry.IsValid = false;
    }
}
