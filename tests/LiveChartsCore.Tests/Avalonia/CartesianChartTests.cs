/*
 * Drives the Avalonia cartesian chart in a headless window through the ChartHost helpers. Each
 * test builds a chart with a XamlLineSeries, shows it, then checks one of three things: the
 * geometries its paints hold, pixels sampled from a captured frame, or the events and commands
 * raised by simulated mouse input. After any change to series, axes or values, a test calls
 * ChartHost.Frame so pending dispatcher jobs run and the change reaches the canvas before it is
 * read back. Point positions come from each point's CircleGeometry, so the coordinates used follow
 * the chart's layout at that moment rather than fixed numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.LogicalTree;
using LiveChartsCore.Generators;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.SkiaSharpView.Avalonia;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.SkiaSharpView.Painting;
using SkiaSharp;
using Xunit;

namespace LiveChartsCore.Tests.AvaloniaView;

/// <summary>
/// The Avalonia cartesian chart drawing the first commit's XamlLineSeries and XamlAxis wrappers,
/// headless with Skia: what is drawn (geometries, pixels) and what the pointer raises.
/// </summary>
public class CartesianChartTests
{
    /// <summary>
    /// Builds a chart that has not been shown yet, with one line series of 20px circles so each
    /// point's visual is easy to find. The series is returned as well, so a test can set its
    /// paints, states and handlers before ChartHost.Show measures it.
    /// </summary>
    private static (CartesianChart Chart, XamlLineSeries Series) LineChart(params double[] values)
    {
        var series = new XamlLineSeries { SeriesName = "Visitors", Values = values, GeometrySize = 20 };
        return (new CartesianChart { Series = new SeriesCollection { series } }, series);
    }

    /// <summary>
    /// Reads the visual with no null check, so the point must already have been measured and drawn.
    /// The cast holds because LineChart builds series of circle geometries.
    /// </summary>
    private static CircleGeometry Visual(ChartPoint point) => (CircleGeometry)point.Context.Visual!;

    /// <summary>
    /// Treats the geometry's X and Y as its top-left corner and adds half its size to get the
    /// centre in the chart's coordinates. For example, a 20px circle at (100, 50) centres on (110,
    /// 60).
    /// </summary>
    private static Point Center(ChartPoint point)
    {
        var v = Visual(point);
        return new Point(v.X + v.Width / 2, v.Y + v.Height / 2);
    }

    [AvaloniaFact]
    public void LineSeries_draws_its_values_with_its_stroke_fill_geometries_labels_and_legend_entry()
    {
        var (chart, series) = LineChart(1, 4, 2);
        series.Stroke = new SolidColorPaint(SKColors.Red, 6);
        series.Fill = new SolidColorPaint(SKColors.Blue);
        series.LineSmoothness = 0;
        series.ShowDataLabels = true;
        series.DataLabelsPaint = new SolidColorPaint(SKColors.Black);
        chart.LegendPosition = Measure.LegendPosition.Bottom; // below the plot: plot and window share their origin
        var window = ChartHost.Show(chart);
        var frame = ChartHost.Frame(window);

        var points = ChartHost.Points(series, chart);
        Assert.Equal(3, points.Length);
        Assert.All(points, p => Assert.Equal(20, Visual(p).Width));
        // Points come back in value order, so a, b and c are the centres of 1, 4 and 2. Screen Y
        // grows downwards, so b (value 4) has the smallest Y and a (value 1) the largest.
        var (a, b, c) = (Center(points[0]), Center(points[1]), Center(points[2]));
        Assert.True(a.X < b.X && b.X < c.X);
        Assert.True(b.Y < c.Y && c.Y < a.Y); // higher values stand higher

        // the 6px stroke runs along the first segment (sampled 2px above its middle), the fill lies under the top point
        var length = Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));
        // Moves the segment's midpoint 2px along its normal (dy, -dx)/length, which points up on
        // screen for a rising left-to-right segment. For example, a at (0,100) and b at (100,0)
        // give a length of 141.4 and a sample at about (48.6, 48.6). That is well inside the 6px
        // stroke's 3px half-width, even after rounding to a pixel.
        var middle = new Point((a.X + b.X) / 2 + 2 * (b.Y - a.Y) / length, (a.Y + b.Y) / 2 - 2 * (b.X - a.X) / length);
        var stroke = ChartHost.Pixel(frame, (int)Math.Round(middle.X), (int)Math.Round(middle.Y));
        // Red above 200 and green below 60 allow for antialiasing at the sampled pixel while
        // ruling out the blue fill and the white background.
        Assert.True(stroke.R > 200 && stroke.G < 60, stroke.ToString());
        // Sampling 30px straight below the top point's centre clears the 20px circle (10px radius)
        // and the red line, and lands in the blue area between the line and the bottom of the
        // plot.
        var under = ChartHost.Pixel(frame, (int)b.X, (int)b.Y + 30);
        Assert.True(under.B > 200 && under.R < 60, under.ToString());

        // The label casts rely on ShowDataLabels having given each point a LabelGeometry; the
        // texts are the raw values in point order.
        Assert.Equal(["1", "4", "2"], points.Select(p => ((LabelGeometry)p.Context.Label!).Text));
        // The legend is read through its Avalonia panel, so this checks what the legend control
        // built rather than what the canvas drew.
        var legend = ((ChartLegend)chart.Legend!).Panel;
        Assert.True(legend.IsVisible);
        Assert.Contains(legend.GetLogicalDescendants().OfType<TextBlock>(), t => t.Text == "Visitors");
    }

    [AvaloniaFact]
    public void Axis_wrappers_draw_their_name_and_labels_and_their_limits_move_the_points()
    {
        var (chart, series) = LineChart(1, 4, 2);
        var x = new XamlAxis { AxisName = "Day", Labels = ["Mon", "Tue", "Wed"] };
        var y = new XamlAxis { AxisName = "Count", MinLimit = 0, MaxLimit = 10 };
        chart.XAxes = new AxesCollection { x };
        chart.YAxes = new AxesCollection { y };
        var window = ChartHost.Show(chart);

        var texts = ChartHost.Drawn(chart).OfType<LabelGeometry>().Select(l => l.Text).ToArray();
        Assert.Contains("Day", texts);
        Assert.Contains("Count", texts);
        Assert.Contains("Tue", texts);
        // With Y limits fixed at 0..10, the point with value 4 stands 40% of the plot height above
        // the bottom.
        var before = Center(ChartHost.Points(series, chart)[1]).Y;

        // With the maximum raised to 20, the next frame re-lays the chart and value 4 drops from
        // 40% to 20% of the plot height. The 20px threshold therefore assumes a plot taller than
        // 100px, which the 300px window gives.
        y.MaxLimit = 20;
        _ = ChartHost.Frame(window);
        Assert.True(Center(ChartHost.Points(series, chart)[1]).Y > before + 20); // 4 of 20 stands lower than 4 of 10
    }

    [AvaloniaFact]
    public void Hovering_a_point_raises_the_hover_event_and_command_applies_the_hover_state_and_shows_the_tooltip()
    {
        var (chart, series) = LineChart(1, 4, 2);
        var hovered = new List<int>();
        var lost = new List<int>();
        // The handlers record only point indices, so the asserts check which point was hovered and
        // how many times.
        series.ChartPointPointerHover += (_, p) => hovered.Add(p!.Index);
        series.ChartPointPointerHoverLost += (_, p) => lost.Add(p!.Index);
        var command = new RecordingCommand();
        series.ChartPointPointerHoverCommand = command;
        // A state named Hover on this series supplies setters for the hovered point's visual. Here
        // it sets the circle's opacity to 0.25, and the asserts expect 1 again once the pointer
        // leaves.
        var state = new ChartPointState { Name = "Hover", Series = series };
        state.Setters[nameof(CircleGeometry.Opacity)] = 0.25f;
        var window = ChartHost.Show(chart);
        var point = ChartHost.Points(series, chart)[1];

        // Moves the simulated mouse onto point index 1; the frame after it lets the hover
        // handling, the hover state and the tooltip update run.
        window.MouseMove(Center(point));
        _ = ChartHost.Frame(window);

        Assert.Equal([1], hovered);
        // The hover command gets a CommandParameters that pairs the chart view with the typed
        // point (object values, circle visual, label), not a plain ChartPoint.
        var parameter = Assert.IsType<CommandParameters<IChartView, ChartPoint<object, CircleGeometry, LabelGeometry>>>(Assert.Single(command.Parameters));
        Assert.Same(chart, parameter.Arg1);
        Assert.Equal(1, parameter.Arg2.Index);
        Assert.Equal(0.25f, Visual(point).Opacity, 3);
        var tooltip = ((ChartTooltip)chart.Tooltip!).Panel;
        Assert.True(tooltip.IsVisible);
        Assert.Contains(tooltip.GetLogicalDescendants().OfType<TextBlock>(), t => t.Text == "Visitors");

        // Position (1,1) is the chart's top-left corner, away from every point, so only index 1
        // loses hover and its opacity and tooltip go back.
        window.MouseMove(new Point(1, 1));
        _ = ChartHost.Frame(window);
        Assert.Equal([1], lost);
        Assert.Equal(1f, Visual(point).Opacity, 3);
        Assert.False(tooltip.IsVisible);
    }

    [AvaloniaFact]
    public void Pressing_a_point_raises_pointer_down_and_data_pointer_down_with_their_commands()
    {
        var (chart, series) = LineChart(1, 4, 2);
        var down = new List<int>();
        var dataDown = new List<int>();
        series.ChartPointPointerDown += (_, p) => down.Add(p!.Index);
        series.DataPointerDown += (_, ps) => dataDown.AddRange(ps.Select(p => p.Index));
        var downCommand = new RecordingCommand();
        var dataDownCommand = new RecordingCommand();
        series.ChartPointPointerDownCommand = downCommand;
        series.DataPointerDownCommand = dataDownCommand;
        var viewDown = 0;
        chart.DataPointerDown += (_, _) => viewDown++;
        var window = ChartHost.Show(chart);

        // The asserts follow MouseDown with no Frame call, so they expect the pointer-down events
        // and commands to fire directly from the input.
        window.MouseDown(Center(ChartHost.Points(series, chart)[2]), MouseButton.Left);

        Assert.Equal([2], down);
        Assert.Equal([2], dataDown);
        Assert.Single(downCommand.Parameters);
        // The data-down command gets every point under the pointer as an enumerable, and here only
        // index 2 is expected in it.
        var parameter = Assert.IsType<CommandParameters<IChartView, IEnumerable<ChartPoint<object, CircleGeometry, LabelGeometry>>>>(Assert.Single(dataDownCommand.Parameters));
        Assert.Equal(2, Assert.Single(parameter.Arg2).Index);
        // The chart's own DataPointerDown fires once for the press, alongside the series' events.
        Assert.Equal(1, viewDown);
    }

    [AvaloniaFact]
    public void Null_or_empty_values_draw_an_empty_chart_and_inline_values_set_later_are_drawn()
    {
        // Values is never set, so the series starts with null values and must still show without
        // drawing any circle.
        var series = new XamlLineSeries();
        var chart = new CartesianChart { Series = new SeriesCollection { series } };
        var window = ChartHost.Show(chart);
        Assert.Empty(ChartHost.Drawn(chart).OfType<CircleGeometry>());

        series.Values = Array.Empty<double>();
        _ = ChartHost.Frame(window);
        Assert.Empty(ChartHost.Drawn(chart).OfType<CircleGeometry>());

        series.Values = "3, 5"; // inline markup data
        _ = ChartHost.Frame(window);
        // Drawn gathers geometries paint by paint, so a circle held by several paints would appear
        // more than once; Distinct counts each circle once, one per inline value.
        Assert.Equal(2, ChartHost.Drawn(chart).OfType<CircleGeometry>().Distinct().Count());
    }

    [AvaloniaFact]
    public void Series_added_to_or_removed_from_the_collection_are_drawn_or_removed()
    {
        var (chart, first) = LineChart(1, 2);
        var window = ChartHost.Show(chart);
        var second = new XamlLineSeries { Values = new[] { 5, 6, 7 } };

        ((SeriesCollection)chart.Series!).Add(second);
        _ = ChartHost.Frame(window);
        // The first series' 2 points plus the second series' 3 give 5 circles.
        Assert.Equal(5, ChartHost.Drawn(chart).OfType<CircleGeometry>().Distinct().Count());

        ((SeriesCollection)chart.Series!).Remove(first);
        _ = ChartHost.Frame(window);
        // Removing the first series takes away its 2 circles and leaves the second series' 3.
        Assert.Equal(3, ChartHost.Drawn(chart).OfType<CircleGeometry>().Distinct().Count());
    }
}
