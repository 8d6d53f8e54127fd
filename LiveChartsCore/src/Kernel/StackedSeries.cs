using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using LiveChartsCore.Measure;

namespace LiveChartsCore.Kernel;

/// <summary>What the stacked series kinds share: stacking their points, their bounds and their tooltip text.</summary>
internal static class StackedSeries
{
    /// <summary>Stacks the points on the chart's stacker (once per measure) and returns them.</summary>
    public static IEnumerable<ChartPoint> Stack(ISeries series, Chart chart, IEnumerable<ChartPoint> points)
    {
        var all = points as ChartPoint[] ?? points.ToArray();
        if (chart is CartesianChartEngine cartesian) cartesian.Stacker.Stack(series, all);
        return all;
    }

    /// <summary>Takes the starts of the points' stacks into the value bounds (secondary ones for horizontal series).</summary>
    public static SeriesBounds WithStarts(SeriesBounds bounds, IEnumerable<ChartPoint> points, bool horizontal)
    {
        var values = horizontal ? bounds.Bounds.SecondaryBounds : bounds.Bounds.PrimaryBounds;
        foreach (var point in points)
            if (point.StackedValue is { } stacked) values.AppendValue(stacked.Start);
        return bounds;
    }

    /// <summary>Gets a point's value and its share of its stack, e.g. "4 (40 %)".</summary>
    public static string ToolTipText(ChartPoint point) =>
        point.StackedValue is { } s
            ? $"{System.Math.Round(point.PrimaryValue, 2).ToString(CultureInfo.CurrentCulture)} ({s.Share.ToString("P0", CultureInfo.CurrentCulture)})"
            : System.Math.Round(point.PrimaryValue, 2).ToString(CultureInfo.CurrentCulture);
}
