/*
 * Tests that put each series kind into a live Avalonia CartesianChart, let ChartHost show it in a
 * window and capture one rendered frame, then check both the geometry attached to each chart point
 * and the colours of pixels sampled from that frame. Show builds and displays the chart, Visual
 * casts a point's visual to the geometry the test expects, At rounds fractional coordinates to a
 * pixel, and IsColor compares colour channels with a tolerance. Geometry positions are read back
 * first and then used to choose where to sample, so the pixel checks follow the chart's own layout
 * rather than fixed coordinates.
 */
using System.Linq;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using LiveChartsCore.Defaults;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Avalonia;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.SkiaSharpView.Painting;
using LiveChartsCore.Tests.AvaloniaView;
using SkiaSharp;
using Xunit;

namespace LiveChartsCore.Tests.CartesianSeries;

/// <summary>Each series kind drawn in the real Avalonia cartesian chart (through its XAML wrapper when it has one).</summary>
public class SeriesChartTests
{
    /// <summary>
    /// Any two of these colours differ by 255 on two channels, so the 40-unit tolerance in IsColor
    /// cannot mistake one for another.
    /// </summary>
    private static readonly SKColor Red = SKColors.Red, Blue = SKColors.Blue, Lime = SKColors.Lime;

    /// <summary>
    /// Series are added in argument order. The stacked tests depend on that order, because the
    /// first series ends up at the bottom of the stack. The frame is captured once, right after the
    /// window is shown.
    /// </summary>
    private static (CartesianChart Chart, Window Window, WriteableBitmap Frame) Show(params ISeries[] series)
    {
        var chart = new CartesianChart { Series = new SeriesCollection() };
        foreach (var s in series) ((SeriesCollection)chart.Series!).Add(s);
        var window = ChartHost.Show(chart);
        return (chart, window, ChartHost.Frame(window));
    }

    /// <summary>
    /// Math.Round is used rather than a plain cast, so a centre such as 37.6 samples pixel 38
    /// instead of 37.
    /// </summary>
    private static Color At(WriteableBitmap frame, double x, double y) => ChartHost.Pixel(frame, (int)System.Math.Round(x), (int)System.Math.Round(y));

    /// <summary>
    /// Each RGB channel must be within 39 of the expected value, and alpha is not compared. For
    /// example, expected red (255,0,0) accepts (230,30,10) but rejects (200,0,0).
    /// </summary>
    private static void IsColor(SKColor expected, Color actual) =>
        Assert.True(System.Math.Abs(expected.Red - actual.R) < 40 && System.Math.Abs(expected.Green - actual.G) < 40 && System.Math.Abs(expected.Blue - actual.B) < 40,
            $"expected {expected}, got {actual}");

    private static T Visual<T>(ChartPoint point) => (T)point.Context.Visual!;

    [AvaloniaFact]
    public void StepLine_runs_level_to_the_next_x_then_turns_to_its_value()
    {
        // Fill and markers are removed, so only the red stroke paints pixels and exactly one
        // StepLineAreaGeometry is drawn, which the Single call below relies on.
        var series = new XamlStepLineSeries { Values = new double[] { 1, 3, 2 }, Stroke = new SolidColorPaint(Red, 4), Fill = null, GeometryFill = null, GeometryStroke = null };
        var (chart, _, frame) = Show(series);

        // Geometry X and Y give the top-left corner, so half the width and height are added to get
        // each marker's centre.
        var p = ChartHost.Points(series, chart).Select(Visual<CircleGeometry>).Select(v => (X: v.X + v.Width / 2, Y: v.Y + v.Height / 2)).ToArray();
        var line = ChartHost.Drawn(chart).OfType<StepLineAreaGeometry>().Single();
        // The second path command is the corner of the first step. It lies at point 1's X but
        // still at point 0's Y, which for values 1 then 3 means the line stays at level 1 until it
        // reaches the second index.
        var corner = line.Commands.ElementAt(1);
        Assert.Equal((p[1].X, p[0].Y), (corner.Xi, corner.Yi));
        IsColor(Red, At(frame, (p[0].X + p[1].X) / 2, p[0].Y));            // level at the first value
        IsColor(Red, At(frame, p[1].X, (p[0].Y + p[1].Y) / 2));            // then straight up at the second x
        // The red stroke has a green channel near 0, so a green value above 150 at the midpoint of
        // the diagonal shows that the line does not cut straight from point to point.
        Assert.True(At(frame, (p[0].X + p[1].X) / 2, (p[0].Y + p[1].Y) / 2).G > 150);  // nothing on the diagonal
    }

    [AvaloniaFact]
    public void Scatter_places_each_shape_at_its_x_and_y_with_its_size()
    {
        // With GeometrySize and MinGeometrySize both set to 20, every marker is 20 px wide.
        var series = new XamlScatterSeries
        {
            Values = new[] { new ObservablePoint(1, 1), new ObservablePoint(5, 2), new ObservablePoint(3, 9) },
            GeometrySize = 20, MinGeometrySize = 20, Fill = new SolidColorPaint(Blue), Stroke = null
        };
        var (chart, _, frame) = Show(series);

        var v = ChartHost.Points(series, chart).Select(Visual<CircleGeometry>).ToArray();
        Assert.All(v, g => Assert.Equal(20, g.Width));
        Assert.True(v[0].X < v[2].X && v[2].X < v[1].X);   // by X: 1, 3, 5
        // Screen Y grows downward, so the largest value (9) has the smallest Y.
        Assert.True(v[2].Y < v[1].Y && v[1].Y < v[0].Y);   // by Y: 9 highest
        // Adding 10, which is half the marker size, to the top-left corner lands on the marker's
        // centre.
        IsColor(Blue, At(frame, v[2].X + 10, v[2].Y + 10));
    }

    [AvaloniaFact]
    public void Rows_grow_from_the_pivot_along_x_one_band_per_index()
    {
        // Rx and Ry come back as the geometry's BorderRadius, which is checked below.
        var series = new XamlRowSeries { Values = new double[] { 2, 5 }, Fill = new SolidColorPaint(Blue), Rx = 4, Ry = 4 };
        var (chart, _, frame) = Show(series);

        var v = ChartHost.Points(series, chart).Select(Visual<RoundedRectangleGeometry>).ToArray();
        // The third argument is the number of decimal places compared.
        Assert.Equal(v[0].X, v[1].X, 2);                                  // both start at the pivot (0)
        // The pivot is 0, so the lengths keep the ratio of the values: 5 / 2 = 2.5.
        Assert.Equal(2.5, v[1].Width / v[0].Width, 2);                    // lengths as 5 : 2
        // The bottom edge of index 1 lies above the top edge of index 0, so the two bands do not
        // overlap.
        Assert.True(v[1].Y + v[1].Height < v[0].Y);                       // index 1 stands above index 0
        Assert.Equal(new LvcPoint(4, 4), v[0].BorderRadius);
        IsColor(Blue, At(frame, v[1].X + v[1].Width / 2, v[1].Y + v[1].Height / 2));
    }

    [AvaloniaFact]
    public void Stacked_rows_start_where_the_row_below_ends_and_share_one_position()
    {
        var a = new XamlStackedRowSeries { Values = new double[] { 1, 2 }, Fill = new SolidColorPaint(Blue) };
        // Share is this series' part of its index's stack. At index 0 that is 3 of 1 + 3 = 4,
        // giving 75 %, and at index 1 it is 2 of 2 + 2, giving 50 %.
        var b = new XamlStackedRowSeries { Values = new double[] { 3, 2 }, Fill = new SolidColorPaint(Red), ShowDataLabels = true, DataLabelsFormatter = p => $"{p.StackedValue!.Share:P0}" };
        var (chart, _, frame) = Show(a, b);

        var va = ChartHost.Points(a, chart).Select(Visual<RoundedRectangleGeometry>).ToArray();
        var pb = ChartHost.Points(b, chart);
        var vb = pb.Select(Visual<RoundedRectangleGeometry>).ToArray();
        // Series b starts where series a ends on X.
        Assert.Equal(va[0].X + va[0].Width, vb[0].X, 2);
        // The values at index 0 are 1 and 3, so b's segment is three times as long as a's.
        Assert.Equal(3 * va[0].Width, vb[0].Width, 2);
        Assert.Equal(va[1].Y, vb[1].Y, 2);
        // Some cultures put a non-breaking space before the percent sign, so it is normalised to a
        // plain space before the compare.
        Assert.Equal(["75 %", "50 %"], pb.Select(p => ((LabelGeometry)p.Context.Label!).Text.Replace("\u00a0", " ")));
        IsColor(Red, At(frame, vb[0].X + vb[0].Width / 2, vb[0].Y + vb[0].Height / 2));
    }

    [AvaloniaFact]
    public void Stacked_areas_fill_from_the_series_below_to_their_own_line()
    {
        var a = new XamlStackedAreaSeries { Values = new double[] { 2, 2, 2 }, Fill = new SolidColorPaint(Blue), Stroke = null, GeometryFill = null, GeometryStroke = null };
        // Series b is stacked on a, so at index 1 its top is 2 + 1 = 3, which is the End asserted
        // below.
        var b = new XamlStackedAreaSeries { Values = new double[] { 1, 1, 1 }, Fill = new SolidColorPaint(Red), Stroke = null, GeometryFill = null, GeometryStroke = null };
        var (chart, _, frame) = Show(a, b);

        var top = Visual<CircleGeometry>(ChartHost.Points(b, chart)[1]);
        var mid = Visual<CircleGeometry>(ChartHost.Points(a, chart)[1]);
        Assert.Equal(3, ChartHost.Points(b, chart)[1].StackedValue!.End);
        var x = top.X + top.Width / 2;
        var (yTop, yMid) = (top.Y + top.Height / 2, mid.Y + mid.Height / 2);
        IsColor(Red, At(frame, x, (yTop + yMid) / 2));    // between the lines: the upper series
        // Ten pixels below a's line is still inside a's fill, which runs down from its line toward
        // the axis.
        IsColor(Blue, At(frame, x, yMid + 10));          // under the first line: the lower series
    }

    [AvaloniaFact]
    public void Box_draws_whiskers_box_and_median_from_its_five_values()
    {
        // The mapping reads the array as max, Q3, Q1, min, median. The tooltip below confirms
        // this: the array 10, 8, 4, 1, 6 gives a median of 6 and Q1 of 4.
        var series = new XamlBoxSeries
        {
            Values = new[] { new double[] { 10, 8, 4, 1, 6 } },
            Mapping = (m, i) => { var v = (double[])m; return new Coordinate(i, v[0], v[1], v[2], v[3], v[4]); },
            Fill = new SolidColorPaint(Blue), Stroke = new SolidColorPaint(Red, 2)
        };
        var (chart, _, frame) = Show(series);

        var box = Visual<BoxGeometry>(ChartHost.Points(series, chart)[0]);
        // In screen order, the top (max) lies above Q3, then the median, then Q1, then the bottom
        // edge (min).
        Assert.True(box.Y < box.ThirdQuartile && box.ThirdQuartile < box.Median && box.Median < box.FirstQuartile && box.FirstQuartile < box.Y + box.Height);
        var cx = box.X + box.Width / 2;
        // The x is taken 4 px inside the box's left edge, so the first check lands in the fill and
        // the second lands on the median stroke.
        IsColor(Blue, At(frame, box.X + 4, (box.ThirdQuartile + box.Median) / 2));   // inside the box
        IsColor(Red, At(frame, box.X + 4, box.Median));                               // the median line
        // The whisker runs through the box's horizontal centre, between the top (max) and Q3.
        IsColor(Red, At(frame, cx, (box.Y + box.ThirdQuartile) / 2));                 // upper whisker
        Assert.Equal("Max 10, Q3 8, Median 6, Q1 4, Min 1", series.GetPrimaryToolTipText(ChartHost.Points(series, chart)[0]));
    }

    [AvaloniaFact]
    public void Heat_fills_one_cell_per_point_coloured_by_its_weight()
    {
        // The weights are 0, 10 and 5 on a blue-to-red map. Weight 5 is halfway, so the test
        // expects (128, 0, 128). Cells 0 and 1 sit at x = 0 and x = 1.
        var series = new HeatSeries<double[], ColoredRectangleGeometry, LabelGeometry>
        {
            Values = new[] { new double[] { 0, 0, 0 }, new double[] { 1, 0, 10 }, new double[] { 0, 1, 5 } },
            Mapping = (v, _) => new Coordinate(v[0], v[1], v[2]),
            HeatMap = [new LvcColor(0, 0, 255), new LvcColor(255, 0, 0)],
            PointPadding = new Padding(0)
        };
        var (chart, _, frame) = Show(series);

        var cells = ChartHost.Points(series, chart).Select(Visual<ColoredRectangleGeometry>).ToArray();
        Assert.Equal([new LvcColor(0, 0, 255), new LvcColor(255, 0, 0), new LvcColor(128, 0, 128)], cells.Select(c => c.Color));
        // With zero padding, the step from one column to the next equals the cell width.
        Assert.Equal(cells[0].Width, cells[1].X - cells[0].X, 2);       // cells touch with no padding
        IsColor(Red, At(frame, cells[1].X + cells[1].Width / 2, cells[1].Y + cells[1].Height / 2));
        Assert.Equal(0, series.WeightBounds.Min);
        Assert.Equal(10, series.WeightBounds.Max);
    }

    [AvaloniaFact]
    public void Stacked_step_areas_fill_steps_from_the_series_below()
    {
        // The generic StackedStepAreaSeries is built directly here, without a XAML wrapper.
        StackedStepAreaSeries<double, CircleGeometry, LabelGeometry> Area(SKColor c, params double[] v) =>
            new() { Values = v, Fill = new SolidColorPaint(c), Stroke = null, GeometryFill = null, GeometryStroke = null };
        // Series b stacks on a. At index 1 its top is 3 + 2 = 5; at index 0 the levels are 1 for a
        // and 3 for b.
        var (a, b) = (Area(Blue, 1, 3), Area(Lime, 2, 2));
        var (chart, _, frame) = Show(a, b);

        var va = ChartHost.Points(a, chart).Select(Visual<CircleGeometry>).ToArray();
        var vb = ChartHost.Points(b, chart).Select(Visual<CircleGeometry>).ToArray();
        Assert.Equal(5, ChartHost.Points(b, chart)[1].StackedValue!.End);
        // This x is midway between the two marker centres, where a step chart still holds the
        // index 0 levels.
        var x = (va[0].X + va[1].X) / 2 + va[0].Width / 2;                       // between the two indexes: level at index 0
        var (ya, yb) = (va[0].Y + va[0].Height / 2, vb[0].Y + vb[0].Height / 2);
        IsColor(Lime, At(frame, x, (ya + yb) / 2));
        // Five pixels below a's level at index 0 is inside a's own fill.
        IsColor(Blue, At(frame, x, ya + 5));
    }
}
