/*
 * Renders Avalonia PieCharts in a headless 400x300 window and checks slice angles, sizes, colours,
 * labels, pushouts and gauges. Show turns animations off, shows the window and renders a first
 * frame. Later changes take effect by rendering another frame with ChartHost.Frame before the
 * slices are read. Slice returns the DoughnutGeometry behind a point, and At turns an angle and a
 * radius into a window position around the centre, so pixel reads and pointer moves can target a
 * slice.
 */
using System;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using LiveChartsCore.Defaults;
using LiveChartsCore.Generators;
using LiveChartsCore.Kernel;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Avalonia;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.SkiaSharpView.Painting;
using LiveChartsCore.Tests.AvaloniaView;
using SkiaSharp;
using Xunit;

namespace LiveChartsCore.Tests.Pie;

public class PieChartTests
{
    // The window is 400x300, so the pie's centre is (200, 150) and, with no pushout room, its radius 150.
    private static Window Show(PieChart chart)
    {
        // Zero speed makes each slice land at its final angles within the frame that measures it.
        chart.AnimationsSpeed = TimeSpan.Zero;
        var window = new Window { Width = 400, Height = 300, Content = chart };
        window.Show();
        // The first frame is rendered so the chart has been measured before any test reads it.
        _ = ChartHost.Frame(window);
        return window;
    }

    private static ChartPoint[] Points(ISeries series, PieChart chart) => series.Fetch(chart.CoreChart).ToArray();

    private static DoughnutGeometry Slice(ISeries series, PieChart chart, int index = 0) =>
        (DoughnutGeometry)Points(series, chart)[index].Context.Visual!;

    private static Point At(double degrees, double radius) =>
        new(200 + Math.Cos(degrees * Math.PI / 180) * radius, 150 + Math.Sin(degrees * Math.PI / 180) * radius);

    private static Color PixelAt(WriteableBitmap frame, Point p) => ChartHost.Pixel(frame, (int)p.X, (int)p.Y);

    [AvaloniaFact]
    public void PieSeries_draw_slices_proportional_to_their_values_in_order_with_a_hole_and_labels()
    {
        var magenta = new XamlPieSeries { Values = new[] { 1d }, Fill = new SolidColorPaint(SKColors.Magenta), HoverPushout = 0 };
        var green = new XamlPieSeries
        {
            Values = new[] { 3d }, Fill = new SolidColorPaint(SKColors.Green), InnerRadius = 40, HoverPushout = 0,
            ShowDataLabels = true, DataLabelsPaint = new SolidColorPaint(SKColors.Black)
        };
        var chart = new PieChart { Series = new SeriesCollection { magenta, green } };
        var window = Show(chart);
        var frame = ChartHost.Frame(window);

        // Values 1 and 3 out of a total of 4 take 90 and 270 degrees in series order from 0. A
        // width of 300 is twice the radius of 150.
        Assert.Equal((0f, 90f), (Slice(magenta, chart).StartAngle, Slice(magenta, chart).SweepAngle));
        Assert.Equal((90f, 270f), (Slice(green, chart).StartAngle, Slice(green, chart).SweepAngle));
        Assert.Equal(300f, Slice(magenta, chart).Width);

        // magenta and green read the same whichever order the frame keeps red and blue in
        var inMagenta = PixelAt(frame, At(45, 100));
        Assert.True(inMagenta.R > 200 && inMagenta.B > 200 && inMagenta.G < 60, inMagenta.ToString());
        var inGreen = PixelAt(frame, At(200, 100));
        Assert.True(inGreen.G > 100 && inGreen.R < 60 && inGreen.B < 60, inGreen.ToString());
        var inGreenHole = PixelAt(frame, At(200, 20)); // the green slice's hole shows the background
        Assert.False(inGreenHole.G > 100 && inGreenHole.R < 60, inGreenHole.ToString());
        var label = (LabelGeometry)Points(green, chart).Single().Context.Label!;
        Assert.Equal("3", label.Text);
        // 225 degrees is the middle of the green sweep from 90 to 360.
        Assert.Equal(At(225, 95).X, label.X, 1); // the middle of the green ring, (40 + 150) / 2 from the centre
    }

    [AvaloniaFact]
    public void Slice_angles_follow_zero_values_a_single_value_the_chart_range_and_pushouts()
    {
        var series = new XamlPieSeries { Values = new[] { 2d, 0d, 6d }, HoverPushout = 0 };
        var chart = new PieChart { Series = new SeriesCollection { series } };
        var window = Show(chart);

        // zero values give zero-sweep slices that the pointer never finds
        Assert.Equal([90f, 0f, 270f], Enumerable.Range(0, 3).Select(i => Slice(series, chart, i).SweepAngle));
        // 2, 0 and 6 out of 8 give 90, 0 and 270 degrees. The empty slice ends where it starts, so
        // the third slice also starts at 90.
        Assert.Equal(90f, Slice(series, chart, 2).StartAngle);
        Assert.Null(Points(series, chart)[1].Context.HoverArea);

        // one value spans the whole pie
        series.Values = new[] { 5d };
        _ = ChartHost.Frame(window);
        Assert.Equal(360f, Slice(series, chart).SweepAngle);

        // the chart's range: 5 of 10 over 180 degrees starting at -90
        chart.MaxValue = 10;
        chart.MaxAngle = 180;
        chart.InitialRotation = -90;
        _ = ChartHost.Frame(window);
        Assert.Equal((-90f, 90f), (Slice(series, chart).StartAngle, Slice(series, chart).SweepAngle));

        // pushout moves the slice out (the pie shrinks to keep it inside); hovering pushes it further
        series.Pushout = 10;
        series.HoverPushout = 25;
        _ = ChartHost.Frame(window);
        var slice = Slice(series, chart);
        // The width is the diameter, twice the radius of 125.
        Assert.Equal((10f, 250f), (slice.PushOut, slice.Width)); // radius 150 - 25
        // At(-45, 80) lies inside the slice that spans -90 to 0, so the pointer hovers it. The
        // move to (1, 1) then leaves it.
        window.MouseMove(At(-45, 80));
        _ = ChartHost.Frame(window);
        Assert.Equal(25f, slice.PushOut);
        window.MouseMove(new Point(1, 1));
        _ = ChartHost.Frame(window);
        Assert.Equal(10f, slice.PushOut);
    }

    [AvaloniaFact]
    public void A_gauge_is_a_pie_series_over_one_value_whose_change_moves_its_slice_over_a_fill_series()
    {
        var gauge = new XamlPieSeries<ObservableValue, DoughnutGeometry, LabelGeometry> { InnerRadius = 60 };
        var value = new ObservableValue(30);
        var wrapped = ((IXamlWrapper<PieSeries<ObservableValue, DoughnutGeometry, LabelGeometry>>)gauge).WrappedObject;
        // Setting up the gauge makes its values a single item, the observable value, as the first
        // assertion shows.
        XamlGeneration.SetupGaugeSeries(gauge, value, wrapped.DataFactory);
        var background = new XamlPieSeries { Values = new[] { 1d }, IsFillSeries = true, InnerRadius = 60 };
        var chart = new PieChart { Series = new SeriesCollection { gauge, background }, MaxValue = 100, MinValue = 20 };
        var window = Show(chart);

        Assert.Same(value, Assert.Single(wrapped.Values!.Cast<object>()));
        Assert.Equal(45f, Slice(gauge, chart).SweepAngle, 3); // (30 - 20) / (100 - 20) of 360
        Assert.Equal(360f, Slice(background, chart).SweepAngle);

        value.Value = 60;
        _ = ChartHost.Frame(window);
        // (60 - 20) / (100 - 20) of 360 is 180 degrees.
        Assert.Equal(180f, Slice(gauge, chart).SweepAngle, 3);
        Assert.Equal(360f, Slice(background, chart).SweepAngle); // the fill series does not stack
    }
}
