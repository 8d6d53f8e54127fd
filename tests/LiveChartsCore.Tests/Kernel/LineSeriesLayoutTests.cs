/*
 * Checks how a line series lays out its shapes on the 100x100 test chart. It covers point
 * geometries, the area and line paths built from Segment commands, null gaps, error bars, data
 * labels, removal animations, a series shared by two charts, and the bounds used for scaling. Each
 * test builds a TestLineSeries, calls Update on a KernelTestChart and inspects shapes or paint
 * geometries. Paths come in area-then-line pairs for each run of points, which the Segments helper
 * relies on.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using Xunit;

namespace LiveChartsCore.Tests.Kernel;

public class LineSeriesLayoutTests
{
    /// <summary>
    /// Drawing just asks each element to draw itself, which the test shapes do as no-ops. This lets
    /// DrawFrame advance animations with no graphics backend.
    /// </summary>
    private sealed class NullContext : DrawingContext
    {
        public override void Draw(IDrawnElement element) => element.Draw(this);
    }

    /// <summary>
    /// Each run yields an area and then a line, so index path * 2 + 1 is the line path of that run.
    /// Its commands are copied into an array.
    /// </summary>
    private static Segment[] Segments(TestLineSeries<double?> series, Chart chart, int path = 0) =>
        [.. ((TestPath)series.Paths(chart).ElementAt(path * 2 + 1)).Commands];

    [Fact]
    public void PointsPathAndAreaStandAtTheScaledValuesWithTheAreaClosedToThePivot()
    {
        var series = new TestLineSeries<double?>(1, 3, 2) { DataPadding = new LvcPoint(0, 0), GeometrySize = 10, Pivot = 1, Fill = new TestPaint() };
        var chart = KernelTestChart.Create(series);
        chart.Update();

        var dots = series.Fetch(chart).Select(p => (TestDot)p.Context.Visual!).ToArray();
        // Values 1 to 3 with no padding span the full 100 pixels, so the centres are at X 0, 50,
        // 100 and Y 100, 0, 50. Each 10-pixel dot's X and Y are its corner, 5 less than the
        // centre.
        Assert.Equal([-5f, 45, 95], dots.Select(d => d.X));
        Assert.Equal([95f, -5, 45], dots.Select(d => d.Y));
        Assert.All(dots, d => Assert.Equal(10f, d.Width));

        var area = (TestPath)series.Paths(chart).First();
        Assert.Equal(VectorClosingMethod.CloseToPivot, area.ClosingMethod);
        // Pivot 1 equals the lowest value, so the area closes at pixel 100, the bottom edge.
        Assert.Equal(100f, area.Pivot);
        Assert.Contains(area, series.Fill!.GetGeometries(chart.Canvas));
        Assert.Equal([0f, 50, 100], Segments(series, chart).Select(s => s.Xj));
        Assert.Equal([100f, 0, 50], Segments(series, chart).Select(s => s.Yj));
    }

    [Fact]
    public void SmoothnessZeroDrawsStraightSegmentsAndOneBendsThemThroughTheNeighbours()
    {
        var points = new[] { new LvcPoint(0, 100), new LvcPoint(50, 0), new LvcPoint(100, 100) };
        var straight = new Segment();
        var smooth = new Segment();
        var first = new Segment();

        // SetSegment builds the segment that ends at the given index from the point before it.
        // With smoothness 0 the control points fall on the two ends: Xi,Yi at the start and Xm,Ym
        // at the end.
        CoreLineSeries<int, TestDot, TestText, TestPath, TestLine>.SetSegment(straight, points, 1, 0);
        CoreLineSeries<int, TestDot, TestText, TestPath, TestLine>.SetSegment(smooth, points, 1, 1);
        CoreLineSeries<int, TestDot, TestText, TestPath, TestLine>.SetSegment(first, points, 0, 1);

        Assert.Equal((0f, 100f, 50f, 0f, 50f, 0f), (straight.Xi, straight.Yi, straight.Xm, straight.Ym, straight.Xj, straight.Yj));
        Assert.Equal((50f, 0f), (smooth.Xj, smooth.Yj));
        Assert.Equal(25f, smooth.Xi, 3);          // leaves the start along the chord (no point before it)
        Assert.Equal(50f, smooth.Yi, 3);
        Assert.Equal(25f, smooth.Xm, 3);          // flat at the peak: tangent to the neighbours' chord
        Assert.Equal(0f, smooth.Ym, 3);
        // At index 0 there is no previous point, so both control points sit on the first point
        // itself.
        Assert.Equal((0f, 100f, 0f, 100f), (first.Xi, first.Yi, first.Xm, first.Ym));
    }

    [Fact]
    public void AGapSplitsTheLineWhenNullSplittingIsOnAndIsSkippedWhenOff()
    {
        // The null at index 2 ends the first run. Segment Ids are point indices, so the second run
        // keeps Ids 3 and 4.
        var series = new TestLineSeries<double?>(1, 2, null, 4, 5) { DataPadding = new LvcPoint(0, 0) };
        var chart = KernelTestChart.Create(series);
        chart.Update();

        Assert.Equal(4, series.Paths(chart).Count());   // area and line of each run
        Assert.Equal([0, 1], Segments(series, chart, 0).Select(s => s.Id));
        Assert.Equal([3, 4], Segments(series, chart, 1).Select(s => s.Id));
        // The null point gets no visual at all.
        Assert.Null(series.Fetch(chart).ElementAt(2).Context.Visual);

        // With splitting off, the null is skipped and one area-line pair joins index 1 straight to
        // index 3.
        series.EnableNullSplitting = false;
        chart.Update();
        Assert.Equal(2, series.Paths(chart).Count());
        Assert.Equal([0, 1, 3, 4], Segments(series, chart).Select(s => s.Id));
    }

    [Fact]
    public void ErrorBarsSpanTheErrorAndTheBoundsTakeThemIn()
    {
        var series = new TestLineSeries<double?>(2, 4)
        {
            DataPadding = new LvcPoint(0, 0),
            ShowError = true,
            Mapping = (v, i) => new Coordinate(i, v!.Value, new Error(0, 0, 1, 2)),
        };
        var chart = KernelTestChart.Create(series);
        chart.Update();

        // Y spans 1..6 on 100..0 pixels, X spans 0..1 on 0..100
        var bars = (TestLine[])series.Fetch(chart).First().Context.AdditionalVisuals!;
        Assert.Equal((0f, 100f, 0f, 40f), (bars[0].X, bars[0].Y, bars[0].X1, bars[0].Y1));
        // Both of the point's bars are registered with ErrorPaint. Hiding errors then removes them
        // from the point and from the paint.
        Assert.Equal(2, series.ErrorPaint!.GetGeometries(chart.Canvas).Count(g => bars.Contains(g)));

        series.ShowError = false;
        chart.Update();
        Assert.Null(series.Fetch(chart).First().Context.AdditionalVisuals);
        Assert.Empty(series.ErrorPaint!.GetGeometries(chart.Canvas));
    }

    [Fact]
    public void RemovedPointsAnimateAwayAndLeaveTheCanvasWhenTheAnimationLands()
    {
        var values = new ObservableCollection<double?> { 1, 2, 3 };
        var series = new TestLineSeries<double?> { Values = values };
        var chart = KernelTestChart.Create(series);
        var view = (KernelTestView)chart.View;
        chart.Update();
        // Speed is set after the first Update, so the initial layout lands at once and only the
        // removal animates.
        view.AnimationsSpeed = TimeSpan.FromMilliseconds(100);
        var created = 0;
        var measured = 0;
        series.PointCreated += _ => created++;
        series.PointMeasured += _ => measured++;
        var last = series.Fetch(chart).Last();
        var dot = (TestDot)last.Context.Visual!;

        values.RemoveAt(2);
        chart.Update();

        // The removed point and its dot are flagged to go once their animation ends, and the dot
        // stays on the paint until then. This measure created no points and measured the two that
        // remain.
        Assert.True(dot.RemoveOnCompleted);
        Assert.True(last.RemoveOnCompleted);
        Assert.DoesNotContain(last, series.Drawn(view));
        Assert.Equal((0, 2), (created, measured));
        Assert.Contains(dot, series.GeometryFill!.GetGeometries(chart.Canvas));

        // A controllable clock replaces the fixed one. The frame at 0 starts the 100 ms
        // transitions and the frame at 200 finishes them, fading the dot to opacity 0 and taking
        // it off the paint.
        var time = 0L;
        view.CoreCanvas.Clock = () => time;
        view.CoreCanvas.DrawFrame(new NullContext());
        time = 200;
        view.CoreCanvas.DrawFrame(new NullContext());
        Assert.Equal(0f, dot.Opacity);
        Assert.DoesNotContain(dot, series.GeometryFill!.GetGeometries(chart.Canvas));

        values.Add(7);
        chart.Update();
        // Adding one value creates exactly one point.
        Assert.Equal(1, created);

        var before = series.Fetch(chart).Select(p => p.Context.Visual).ToArray();
        series.RestartAnimations();   // every shape is dropped and drawn anew from its start
        chart.Update();
        // After a restart the next Update creates all three points again, making 1 + 3 = 4
        // creations, and none of the earlier visuals remains on the paint.
        Assert.Equal(4, created);
        Assert.Empty(before.Intersect(series.GeometryFill!.GetGeometries(chart.Canvas)));
    }

    [Fact]
    public void ASeriesOnTwoChartsKeepsItsShapesApartAndLeavesOneWithoutTouchingTheOther()
    {
        var series = new TestLineSeries<double?>(1, 2);
        var chart1 = KernelTestChart.Create(series);
        var chart2 = KernelTestChart.Create(series);
        chart1.Update();
        chart2.Update();
        var dots1 = series.Fetch(chart1).Select(p => p.Context.Visual).ToArray();
        var dots2 = series.Fetch(chart2).Select(p => p.Context.Visual).ToArray();
        // The same series measured on two charts gets a separate dot for each chart.
        Assert.Empty(dots1.Intersect(dots2));

        ((KernelTestView)chart1.View).SeriesList.Clear();
        chart1.Update();   // the chart soft-deletes a series it no longer has

        Assert.All(dots1, d => Assert.True(((TestDot)d!).RemoveOnCompleted));
        Assert.All(dots2, d => Assert.False(((TestDot)d!).RemoveOnCompleted));
        Assert.Empty(series.Drawn(chart1.View));
        Assert.Equal(2, series.Drawn(chart2.View).Count);

        // Removing from chart2 takes the series' geometries and its stroke paint off that canvas.
        series.RemoveFromUI(chart2);
        Assert.Empty(series.GeometryFill!.GetGeometries(chart2.Canvas));
        Assert.DoesNotContain(series.Stroke!, chart2.Canvas.Paints);
    }

    [Fact]
    public void DataLabelsShowTheFormattersTextAtTheirPositionAndLeaveWhenHidden()
    {
        var series = new TestLineSeries<double?>(1, 3)
        {
            DataPadding = new LvcPoint(0, 0),
            GeometrySize = 10,
            ShowDataLabels = true,
            DataLabelsPaint = new TestPaint(),
            DataLabelsFormatter = p => $"{p.Model} pts",
            DataLabelsPosition = Measure.DataLabelsPosition.Top,
        };
        var chart = KernelTestChart.Create(series);
        chart.Update();
        var point = series.Fetch(chart).Last();
        var label = (TestText)point.Context.Label!;

        Assert.Equal("3 pts", label.Text);
        // The formatter receives the chart point, and its Model is the raw value 3.
        Assert.Equal("3 pts", ((ISeries)series).DataLabelsFormatter!(point));
        Assert.Equal((100f, -5f), (label.X, label.Y));   // above the 10px shape centred at (100, 0)

        series.DataLabelsPosition = Measure.DataLabelsPosition.Bottom;
        chart.Update();
        // Bottom places the label 5 pixels below the centre at Y 0, half of the 10-pixel shape.
        Assert.Equal(5f, label.Y);

        series.ShowDataLabels = false;
        chart.Update();
        // Hiding labels clears the point's label and takes its geometries off the label paint.
        Assert.Null(point.Context.Label);
        Assert.Empty(series.DataLabelsPaint!.GetGeometries(chart.Canvas));
    }

    [Fact]
    public void BoundsSpanTheValuesAndErrorsWithTheDataPaddingAndTheSmallestXStep()
    {
        var series = new TestLineSeries<double?>(0, 2, 3, 7)
        {
            Mapping = (v, i) => new Coordinate(v!.Value, i * 10, new Error(0, 0, 1, 5)),
            DataPadding = new LvcPoint(0.5f, 2),
        };
        var chart = KernelTestChart.Create(series);
        var x = new SkiaSharpView.Axis { MaxLimit = 2.5 };
        var y = new SkiaSharpView.Axis();

        var b = series.GetBounds(chart, x, y).Bounds;
        Assert.Equal((0d, 7d, 1d, 0.5), (b.SecondaryBounds.Min, b.SecondaryBounds.Max, b.SecondaryBounds.MinDelta, b.SecondaryBounds.PaddingMax));
        Assert.Equal((0d, 30d, 2d), (b.PrimaryBounds.Min, b.PrimaryBounds.Max, b.PrimaryBounds.PaddingMin));
        // Limiting X to 2.5 leaves values 0 and 2, which are Y 0 and 10.
        Assert.Equal((0d, 10d), (b.VisiblePrimaryBounds.Min, b.VisiblePrimaryBounds.Max));   // only x <= 2.5

        series.ShowError = true;
        b = series.GetBounds(chart, x, y).Bounds;
        // With errors shown, Y reaches 0 - 1 = -1 and 30 + 5 = 35.
        Assert.Equal((-1d, 35d), (b.PrimaryBounds.Min, b.PrimaryBounds.Max));
    }
}
