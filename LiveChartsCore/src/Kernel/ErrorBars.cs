using LiveChartsCore.Drawing;
using LiveChartsCore.Motion;
using LiveChartsCore.Painting;

namespace LiveChartsCore.Kernel;

/// <summary>The two error lines of a point (one along the values, one across), kept in the point's additional visuals.</summary>
internal static class ErrorBars
{
    /// <summary>
    /// Creates or updates a point's error lines from (x, y) to (x1, y1) with the error paint; with no
    /// paint or no error on the point they leave the paint the series had (<paramref name="owner"/>).
    /// New lines grow from (startX, startY).
    /// </summary>
    public static void Update<TLine>(
        Chart chart, ChartPoint point, Paint? paint, Paint? owner, Animation animation, float startX, float startY,
        (float X, float Y, float X1, float Y1) values, (float X, float Y, float X1, float Y1) across)
        where TLine : BaseLineGeometry, new()
    {
        if (paint is null || point.Coordinate.PointError.IsEmpty)
        {
            if (point.Context.AdditionalVisuals is TLine[] old)
                foreach (var line in old) owner?.RemoveGeometryFromPaintTask(chart.Canvas, line);
            point.Context.AdditionalVisuals = null;
            return;
        }
        if (point.Context.AdditionalVisuals is not TLine[] lines)
        {
            lines = [new TLine { X = startX, Y = startY, X1 = startX, Y1 = startY }, new TLine { X = startX, Y = startY, X1 = startX, Y1 = startY }];
            foreach (var line in lines)
            {
                line.SetTransition(animation);
                line.CompleteTransition();
            }
            point.Context.AdditionalVisuals = lines;
        }
        Set(lines[0], values);
        Set(lines[1], across);
        foreach (var line in lines)
        {
            line.Opacity = 1;
            line.RemoveOnCompleted = false;
            paint.AddGeometryToPaintTask(chart.Canvas, line);
        }
    }

    private static void Set(BaseLineGeometry line, (float X, float Y, float X1, float Y1) at)
    {
        line.X = at.X;
        line.Y = at.Y;
        line.X1 = at.X1;
        line.Y1 = at.Y1;
    }
}
