/*
 * Tests of the series layout rules, read from the chart engine and from each point's geometry and
 * StackedValue after ChartHost shows the chart. They cover how bars share a band, how stacks add
 * up, how box values map to pixels, how scatter weights set sizes, how gaps split step lines and
 * how heat colours are interpolated. Show returns only the chart; Win recovers its window when a
 * test must move the pointer or render another frame. Pixel expectations are taken from the Y axis
 * scaler, so they follow the actual layout. Two heat tests call the static GetColor directly and
 * build no chart.
 */
using System.Collections.Generic;
using System.Linq;
using Avalonia;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using LiveChartsCore.Defaults;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Avalonia;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.Tests.AvaloniaView;
using Xunit;

namespace LiveChartsCore.Tests.CartesianSeries;

/// <summary>The layout rules of the series kinds: bands, stacks, boxes, weights and heat colours.</summary>
public class SeriesRulesTests
{
    private static CartesianChart Show(params ISeries[] series)
    {
        var chart = new CartesianChart { Series = new SeriesCollection() };
        foreach (var s in series) ((SeriesCollection)chart.Series!).Add(s);
        _ = ChartHost.Show(chart);
        return chart;
    }

    /// <summary>
    /// The chart's top level is cast to Window, because ChartHost.Show placed the chart in one.
    /// </summary>
    private static Avalonia.Controls.Window Win(CartesianChart chart) => (Avalonia.Controls.Window)Avalonia.Controls.TopLevel.GetTopLevel(chart)!;

    private static T[] Visuals<T>(ISeries series, CartesianChart chart) =>
        ChartHost.Points(series, chart).Select(p => (T)p.Context.Visual!).ToArray();

    private static RowSeries<double, RoundedRectangleGeometry, LabelGeometry> Row(params double[] v) => new() { Values = v };

    // the band of an index: the distance between the centres of two neighbouring indexes on Y
    private static float Band(CartesianChart chart) =>
        ((CartesianChartEngine)chart.CoreChart).GetScaler(((CartesianChartEngine)chart.CoreChart).YAxes[0]).MeasureInPixels(1);

    [AvaloniaFact]
    public void Bars_split_the_band_less_padding_among_the_series_sharing_it()
    {
        var (a, b) = (Row(1, 2), Row(2, 1));
        // A cap of 1000 is too high to take effect here, so the height comes only from the band
        // and the padding.
        a.Padding = b.Padding = 10;
        a.MaxBarWidth = b.MaxBarWidth = 1000;
        var chart = Show(a, b);
        var (va, vb) = (Visuals<RoundedRectangleGeometry>(a, chart), Visuals<RoundedRectangleGeometry>(b, chart));
        var band = Band(chart);

        // Both series share the band minus the padding. For example, a 100 px band gives (100 -
        // 10) / 2 = 45 px per bar.
        Assert.Equal((band - 10) / 2, va[0].Height, 2);
        Assert.Equal(va[0].Y + va[0].Height, vb[0].Y, 2);                              // side by side
        // This is the pixel of index 0 on Y, which should be the midpoint of the combined span of
        // the two bars.
        var centre = ((CartesianChartEngine)chart.CoreChart).GetScaler(((CartesianChartEngine)chart.CoreChart).YAxes[0]).ToPixels(0);
        Assert.Equal(centre, (va[0].Y + vb[0].Y + vb[0].Height) / 2, 2);                 // the pair is centred on its index
    }

    [AvaloniaFact]
    public void MaxBarWidth_caps_the_bar_and_IgnoresBarPosition_takes_the_whole_band()
    {
        var (a, b) = (Row(1, 2), Row(2, 1));
        a.MaxBarWidth = 8;
        b.IgnoresBarPosition = true;
        b.Padding = 0;
        b.MaxBarWidth = double.MaxValue;
        var chart = Show(a, b);
        var (va, vb) = (Visuals<RoundedRectangleGeometry>(a, chart), Visuals<RoundedRectangleGeometry>(b, chart));

        // Series b ignores bar position, so a is the only series counted and takes position 0 of
        // 1.
        Assert.Equal((0, 1), ((CartesianChartEngine)chart.CoreChart).GetBarPosition(a));
        Assert.Equal(8, va[0].Height, 2);
        Assert.Equal(Band(chart), vb[0].Height, 2);
        // Adding 4, which is half of a's capped 8 px height, gives a's centre, and it matches b's
        // centre.
        Assert.Equal(va[0].Y + 4, vb[0].Y + vb[0].Height / 2, 2);                      // both centred on the index
    }

    [AvaloniaFact]
    public void Stacks_add_up_per_index_and_group_positive_and_negative_apart()
    {
        StackedRowSeries<double, RoundedRectangleGeometry, LabelGeometry> Stacked(int group, params double[] v) => new() { Values = v, StackGroup = group };
        // Group 0 holds a (2, -1) and b (3, -3); group 1 holds c (4, 5) alone.
        var (a, b, c) = (Stacked(0, 2, -1), Stacked(0, 3, -3), Stacked(1, 4, 5));
        var chart = Show(a, b, c);
        var engine = (CartesianChartEngine)chart.CoreChart;
        StackedValue S(ISeries s, int i) => ChartHost.Points(s, chart)[i].StackedValue!;

        // At index 0 the positive total is 2 + 3 = 5, and a occupies 0 to 2.
        Assert.Equal((0d, 2d, 5d), (S(a, 0).Start, S(a, 0).End, S(a, 0).Total));
        Assert.Equal((2d, 5d, 0.6), (S(b, 0).Start, S(b, 0).End, S(b, 0).Share));
        // Negatives stack separately. At index 1 their total is -1 + -3 = -4, and a's share is 1 /
        // 4 = 0.25.
        Assert.Equal((0d, -1d, -4d, 0.25), (S(a, 1).Start, S(a, 1).End, S(a, 1).NegativeTotal, S(a, 1).Share));
        Assert.Equal((-1d, -4d, 0.75), (S(b, 1).Start, S(b, 1).End, S(b, 1).Share));
        Assert.Equal((0d, 4d, 1d), (S(c, 0).Start, S(c, 0).End, S(c, 0).Share));     // another group starts its own stack

        // Series a and b share position 0 of the two group positions, and c takes position 1.
        Assert.Equal((0, 2), engine.GetBarPosition(b));                                 // a group shares one position
        Assert.Equal((1, 2), engine.GetBarPosition(c));
        var (va, vb) = (Visuals<RoundedRectangleGeometry>(a, chart), Visuals<RoundedRectangleGeometry>(b, chart));
        // The right edge of b's negative bar meets the left edge of a's bar.
        Assert.Equal(va[1].X, vb[1].X + vb[1].Width, 2);                                // negatives grow left from the one above
        var limits = engine.XAxes[0].GetLimits();
        // The axis must reach -4, the end of the negative stack, and 5, the largest positive end.
        Assert.True(limits.Min <= -4 && limits.Max >= 5);
        Assert.Equal("3 (60 %)", b.GetPrimaryToolTipText(ChartHost.Points(b, chart)[0])!.Replace("\u00a0", " "));
    }

    [AvaloniaFact]
    public void Hovering_a_row_finds_it_by_y()
    {
        // Row 1 has value 1, so it is the short row.
        var series = new XamlRowSeries { Values = new double[] { 3, 1 } };
        var hovered = new List<int>();
        series.ChartPointPointerHover += (_, p) => hovered.Add(p!.Index);
        var chart = Show(series);
        var row = Visuals<RoundedRectangleGeometry>(series, chart)[1];

        // The pointer is outside the short row horizontally but level with its centre, and index 1
        // is still reported.
        Win(chart).MouseMove(new Point(row.X + row.Width + 20, row.Y + row.Height / 2)); // right of the short row
        // A frame is rendered after the move before the hover list is checked.
        _ = ChartHost.Frame(Win(chart));
        Assert.Equal([1], hovered);
    }

    [AvaloniaFact]
    public void A_new_row_grows_from_the_pivot_and_a_removed_one_shrinks_off_the_canvas()
    {
        var series = Row(2, 4);
        var chart = Show(series);
        long time = 0;
        // Pinning the canvas clock to a local variable lets the test set how far the 1000 ms
        // animation has progressed.
        chart.CoreCanvas.Clock = () => time;
        chart.AnimationsSpeed = System.TimeSpan.FromMilliseconds(1000);

        series.Values = new double[] { 2, 4, 6 };
        _ = ChartHost.Frame(Win(chart));
        var grown = Visuals<RoundedRectangleGeometry>(series, chart)[2];
        var pivot = Visuals<RoundedRectangleGeometry>(series, chart)[0].X;
        // At time 0 the added row sits at the pivot with zero width.
        Assert.Equal((pivot, 0f), (grown.X, grown.Width));
        time = 1000;
        _ = ChartHost.Frame(Win(chart));
        // Once the full duration has passed, the new row's width is 6 / 2 = 3 times that of index
        // 0.
        Assert.Equal(3 * Visuals<RoundedRectangleGeometry>(series, chart)[0].Width, grown.Width, 1);

        series.Values = new double[] { 2 };
        _ = ChartHost.Frame(Win(chart));
        // The removed rows are still drawn while they animate away, and they are gone after
        // another full duration.
        Assert.Contains(grown, ChartHost.Drawn(chart));
        time = 2000;
        _ = ChartHost.Frame(Win(chart));
        Assert.DoesNotContain(grown, ChartHost.Drawn(chart));
    }

    [AvaloniaFact]
    public void Boxes_order_their_values_share_the_band_and_the_axis_reaches_the_minimum()
    {
        BoxSeries<double[], BoxGeometry, LabelGeometry> Box(params double[] v) =>
            new() { Values = new[] { v }, Mapping = (m, i) => new Coordinate(i, m[0], m[1], m[2], m[3], m[4]), MaxBarWidth = 30 };
        var (a, b) = (Box(10, 8, 4, -2, 6), Box(5, 4, 3, 2, 3.5));
        var chart = Show(a, b);
        var (ba, bb) = (Visuals<BoxGeometry>(a, chart)[0], Visuals<BoxGeometry>(b, chart)[0]);
        var y = ((CartesianChartEngine)chart.CoreChart).GetScaler(((CartesianChartEngine)chart.CoreChart).YAxes[0]);

        Assert.Equal([y.ToPixels(10), y.ToPixels(8), y.ToPixels(6), y.ToPixels(4), y.ToPixels(-2)],
            new[] { ba.Y, ba.ThirdQuartile, ba.Median, ba.FirstQuartile, ba.Y + ba.Height });
        // MaxBarWidth caps the box width at 30.
        Assert.Equal(30, ba.Width, 2);
        Assert.Equal(ba.X + ba.Width, bb.X, 2);                                         // side by side
        Assert.True(((CartesianChartEngine)chart.CoreChart).YAxes[0].GetLimits().Min <= -2);
    }

    [AvaloniaFact]
    public void Weighted_scatter_sizes_run_from_the_min_to_the_max_size_over_the_weight_range_of_the_group()
    {
        // The third array element is the weight, and point i sits at (i, i).
        ScatterSeries<double[], CircleGeometry, LabelGeometry> Scatter(int? group, params double[] weights) => new()
        {
            Values = weights.Select((w, i) => new double[] { i, i, w }).ToArray(),
            Mapping = (m, _) => new Coordinate(m[0], m[1], m[2]),
            MinGeometrySize = 10, GeometrySize = 30, StackGroup = group
        };
        // Series a and b share group 1, so the weight range is 0 to 20 across both. The series
        // named alone has no group and uses its own range of 3 to 4.
        var (a, b, alone) = (Scatter(1, 0, 5, 10), Scatter(1, 20), Scatter(null, 3, 4));
        var chart = Show(a, b, alone);

        Assert.True(a.IsWeighted);
        // Sizes run from 10 to 30 over the weights 0 to 20. Weight 5 gives 10 + 20 × 5 / 20 = 15,
        // and weight 10 gives 20.
        Assert.Equal([10f, 15f, 20f], Visuals<CircleGeometry>(a, chart).Select(v => v.Width));  // the group's range is 0..20
        Assert.Equal(30, Visuals<CircleGeometry>(b, chart)[0].Width);
        // Over the range 3 to 4, weight 3 maps to the minimum size and weight 4 maps to the
        // maximum.
        Assert.Equal([10f, 30f], Visuals<CircleGeometry>(alone, chart).Select(v => v.Width));  // its own range
    }

    [AvaloniaFact]
    public void A_gap_splits_the_step_line_unless_null_splitting_is_off()
    {
        // The null at index 2 splits the values into two runs: 1, 2 and 3, 1.
        var series = new XamlStepLineSeries { Values = new double?[] { 1, 2, null, 3, 1 } };
        var chart = Show(series);
        Assert.Equal(4, ChartHost.Drawn(chart).OfType<StepLineAreaGeometry>().Count());  // two runs: line and area each

        series.EnableNullSplitting = false;
        _ = ChartHost.Frame(Win(chart));
        var paths = ChartHost.Drawn(chart).OfType<StepLineAreaGeometry>().Where(p => p.Opacity > 0).ToArray();
        Assert.Equal(2, paths.Length);
        // The remaining visible line and area each have four commands, the same count as the
        // non-null values.
        Assert.All(paths, p => Assert.Equal(4, p.Commands.Count));
    }

    [Theory]
    [InlineData(0, 0, 0, 255)]          // at the first stop
    [InlineData(10, 255, 0, 0)]         // at the last stop
    [InlineData(2.5, 0, 255, 0)]        // at the middle stop (placed at 0.25)
    [InlineData(1.25, 0, 128, 128)]     // halfway between the first and the middle stop
    [InlineData(6.25, 128, 128, 0)]     // halfway between the middle and the last stop
    [InlineData(-5, 0, 0, 255)]         // outside the range: the end colours
    [InlineData(50, 255, 0, 0)]
    public void Heat_colour_is_a_stop_colour_at_a_stop_and_mixes_the_two_around_it_between(double weight, byte r, byte g, byte b)
    {
        LvcColor[] map = [new(0, 0, 255), new(0, 255, 0), new(255, 0, 0)];
        // The stops place the colours at 0, 0.25 and 1 of the range 0 to 10. For example, weight
        // 1.25 is at 0.125, halfway from blue to green, giving (0, 128, 128).
        Assert.Equal(new LvcColor(r, g, b), CoreHeatSeries<object, ColoredRectangleGeometry, LabelGeometry>.GetColor(weight, new Bounds(0, 10), map, [0, 0.25, 1]));
    }

    [Fact]
    public void Heat_stops_spread_evenly_when_not_one_per_colour_and_the_range_follows_min_and_max_value()
    {
        LvcColor[] map = [new(0, 0, 0), new(200, 200, 200)];
        // A single stop does not match the two colours, so the colours are spread at 0 and 1.
        // Weight 2.5 of 10 is 0.25, and 0.25 × 200 = 50.
        Assert.Equal(new LvcColor(50, 50, 50), CoreHeatSeries<object, ColoredRectangleGeometry, LabelGeometry>.GetColor(2.5, new Bounds(0, 10), map, [0.5]));
        // With a zero-width range and no stops, the result is the first colour.
        Assert.Equal(map[0], CoreHeatSeries<object, ColoredRectangleGeometry, LabelGeometry>.GetColor(4, new Bounds(4, 4), map, null));
    }

    [AvaloniaFact]
    public void Heat_weight_bounds_take_min_and_max_value_over_the_data()
    {
        var series = new HeatSeries<ObservablePoint, ColoredRectangleGeometry, LabelGeometry>
        {
            Values = new[] { new ObservablePoint(0, 0), new ObservablePoint(1, 0) },
            Mapping = (p, i) => new Coordinate(p.X!.Value, p.Y!.Value, i * 10),
            HeatMap = [new LvcColor(0, 0, 0), new LvcColor(200, 200, 200)],
            MaxValue = 20
        };
        var chart = Show(series);
        Assert.Equal((0d, 20d), (series.WeightBounds.Min, series.WeightBounds.Max));
        Assert.Equal(new LvcColor(100, 100, 100), Visuals<ColoredRectangleGeometry>(series, chart)[1].Color);
    }
}
