/*
 * Checks how hovering and pressing find chart points. Each FindingStrategy compares the pointer
 * with a point's hover area on X, on Y, on both, or exactly, and the TakeClosest variants keep a
 * single point of the series. Measured builds the three-point series every test uses. Some tests
 * replace the hover areas with SetDimensions to make overlaps predictable. Pointer moves, leaves
 * and presses go through the chart, which applies the Hover state and raises the series and view
 * events.
 */
using System.Collections.Generic;
using System.Linq;
using LiveChartsCore.Drawing;
using LiveChartsCore.Generators;
using LiveChartsCore.Kernel;
using LiveChartsCore.Measure;
using Xunit;

namespace LiveChartsCore.Tests.Kernel;

public class PointerTests
{
    // values 1, 2, 3 with no data padding: the points stand at (0, 100), (50, 50) and (100, 0)
    private static (TestLineSeries<int> Series, KernelTestChart Chart) Measured()
    {
        var series = new TestLineSeries<int>(1, 2, 3) { DataPadding = new LvcPoint(0, 0) };
        var chart = KernelTestChart.Create(series);
        chart.Update();
        return (series, chart);
    }

    private static int[] Hits(TestLineSeries<int> series, Chart chart, float x, float y, FindingStrategy strategy) =>
        series.FindHitPoints(chart, new LvcPoint(x, y), strategy, FindPointFor.HoverEvent).Select(p => p.Index).ToArray();

    [Fact]
    public void EachStrategyComparesTheHoverAreaOnItsAxes()
    {
        var (series, chart) = Measured();

        // (52, 47) falls within the hover area of the point at (50, 50), while (52, 80) is outside
        // every area.
        Assert.Equal([1], Hits(series, chart, 52, 47, FindingStrategy.CompareAll));
        Assert.Empty(Hits(series, chart, 52, 80, FindingStrategy.CompareAll));
        Assert.Equal([1], Hits(series, chart, 60, 95, FindingStrategy.CompareOnlyX));   // the band of index 1 spans x 25..75
        // Comparing only Y, y = 3 is near the point at y 0 (index 2) whatever the X.
        Assert.Equal([2], Hits(series, chart, 10, 3, FindingStrategy.CompareOnlyY));
        Assert.Equal([1], Hits(series, chart, 50, 50, FindingStrategy.ExactMatch));

        series.IsHoverable = false;
        // A series that is not hoverable is left out of the chart's hover search entirely.
        Assert.Empty(chart.FindHoveredPointsBy(new LvcPoint(50, 50)));
    }

    [Fact]
    public void TakeClosestStrategiesKeepOnlyTheClosestPointOfTheSeries()
    {
        var (series, chart) = Measured();
        foreach (var (p, i) in series.Fetch(chart).Select((p, i) => (p, i)))
            ((RectangleHoverArea)p.Context.HoverArea!).SetDimensions(i * 20, i * 20, 40, 40);

        Assert.Equal([0, 1], Hits(series, chart, 30, 30, FindingStrategy.CompareAll));
        // Where two areas match, the TakeClosest variant keeps only one of them, here index 1.
        Assert.Equal([1], Hits(series, chart, 32, 32, FindingStrategy.CompareAllTakeClosest));
        Assert.Equal([0], Hits(series, chart, 25, 90, FindingStrategy.CompareOnlyXTakeClosest));
        Assert.Equal([2], Hits(series, chart, 0, 55, FindingStrategy.CompareOnlyYTakeClosest));
        Assert.Equal([1], Hits(series, chart, 35, 38, FindingStrategy.ExactMatchTakeClosest));
    }

    [Fact]
    public void HoverAppliesTheHoverStateAndRaisesTheEventsThenLeavingRestoresIt()
    {
        var (series, chart) = Measured();
        var state = new BaseChartPointState { Series = series };
        // These setters become the series' Hover visual state, so hovering a point sets its dot's
        // opacity to 0.25.
        state.Setters["Opacity"] = 0.25f;
        var hovered = new List<int>();
        var lost = new List<int>();
        series.ChartPointPointerHover += (_, p) => hovered.Add(p!.Model);
        series.ChartPointPointerHoverLost += (_, p) => lost.Add(p!.Model);
        var visual = (TestDot)series.Fetch(chart).ElementAt(1).Context.Visual!;

        // Index 1 holds model 2 and stands at (50, 50).
        chart.InvokePointerMove(new LvcPoint(50, 50));
        Assert.Equal([2], hovered);
        Assert.Equal(0.25f, visual.Opacity);
        Assert.Same(state.Setters, series.VisualStates["Hover"]);

        chart.InvokePointerMove(new LvcPoint(50, 52));   // still over it: nothing new
        chart.Update();                                   // a measure under the pointer keeps the state
        Assert.Single(hovered);
        Assert.Equal(0.25f, visual.Opacity);

        chart.InvokePointerLeft();
        Assert.Equal([2], lost);
        // Leaving the chart raises hover-lost for the same model and restores the opacity to 1.
        Assert.Equal(1f, visual.Opacity);
    }

    [Fact]
    public void APressRaisesDataPointerDownWithEveryPointAndPointerDownWithTheClosest()
    {
        var (series, chart) = Measured();
        ((KernelTestView)chart.View).FindingStrategy = FindingStrategy.CompareOnlyY;
        // Hover areas become full-height columns 30 pixels wide, so when only Y is compared all
        // three points match the press.
        foreach (var p in series.Fetch(chart)) ((RectangleHoverArea)p.Context.HoverArea!).SetDimensions(p.Index * 30, 0, 30, 100);
        int[]? all = null;
        int? closest = null;
        series.DataPointerDown += (_, points) => all = points.Select(p => p.Model).ToArray();
        series.ChartPointPointerDown += (_, p) => closest = p!.Model;

        chart.InvokePointerDown(new LvcPoint(70, 50));

        // DataPointerDown gets every matched point, ChartPointPointerDown only one of them (model
        // 3), and the view records all three.
        Assert.Equal([1, 2, 3], all);
        Assert.Equal(3, closest);
        Assert.Equal(3, ((KernelTestView)chart.View).PressedPoints.Count);
    }
}
