/*
 * Renders polar charts headlessly and checks what they draw against the engine's own scaler and
 * against pixels of the rendered frame. Each test builds a chart and shows it through ChartHost so
 * it is measured and drawn. It then casts CoreChart to the polar engine to read the centre, the
 * radii, the axes and the scaler. The first test follows a line series from its values to circle
 * centres, labels and the closing stroke. The second checks the angular ticks' lines, labels and
 * pointer hits.
 */
using System;
using System.Linq;
using Avalonia.Headless.XUnit;
using LiveChartsCore.Drawing;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Avalonia;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.SkiaSharpView.Painting;
using LiveChartsCore.Tests.AvaloniaView;
using SkiaSharp;
using Xunit;

namespace LiveChartsCore.Tests.Polar;

public class PolarChartTests
{
    /// <summary>
    /// The cast expects a polar engine; both tests call this after the chart has been shown, so the
    /// centre, radii and axes are already measured.
    /// </summary>
    private static PolarChartEngine Engine(PolarChart chart) => (PolarChartEngine)chart.CoreChart;

    /// <summary>
    /// Euclidean distance between two points, used to compare drawn positions with the centre and
    /// radii; (0, 0) and (3, 4) give 5.
    /// </summary>
    private static double Distance(LvcPoint a, LvcPoint b) => Math.Sqrt(Math.Pow(a.X - b.X, 2) + Math.Pow(a.Y - b.Y, 2));

    [AvaloniaFact]
    public void PolarLineSeries_plots_each_value_at_its_angle_and_radius_with_labels_and_closes_its_line()
    {
        // LineSmoothness 0 keeps straight segments and a null Fill leaves only the red stroke, so
        // the pixel sampled between the last and first points can only come from that stroke.
        var series = new XamlPolarLineSeries
        {
            Values = new double[] { 4, 2, 4, 2 },
            Stroke = new SolidColorPaint(SKColors.Red, 4),
            Fill = null,
            LineSmoothness = 0,
            GeometrySize = 10,
            ShowDataLabels = true,
            DataLabelsPaint = new SolidColorPaint(SKColors.Black),
        };
        var chart = new PolarChart { Series = new SeriesCollection { series } };
        // Frame renders the shown window to a bitmap; it is kept for the pixel check at the end.
        var frame = ChartHost.Frame(ChartHost.Show(chart));
        var engine = Engine(chart);

        // Fetch reads the points from the measured engine; each point's Context holds its drawn
        // circle and its label.
        var points = ((ISeries)series).Fetch(engine).ToArray();
        // A visual's X and Y are its top-left corner, so half the width and half the height are
        // added to get the centre that the scaler is compared with.
        var centers = points.Select(p => (CircleGeometry)p.Context.Visual!).Select(v => new LvcPoint(v.X + v.Width / 2, v.Y + v.Height / 2)).ToArray();
        // four values over a full circle: a quarter turn apart, the radius follows the value (the axis starts at 0)
        var scaler = engine.GetScaler(engine.AngleAxes[0], engine.RadiusAxes[0]);
        for (var i = 0; i < points.Length; i++)
        {
            // ToPixelsAt takes the angle as given, while GetRadius turns the point's value into a
            // pixel radius.
            var expected = scaler.ToPixelsAt(i * 90d, scaler.GetRadius(points[i].PrimaryValue));
            Assert.Equal(expected.X, centers[i].X, 1);
            Assert.Equal(expected.Y, centers[i].Y, 1);
        }
        // Because the radius is proportional to the value, the first point (value 4) lies twice as
        // far from the centre as the second (value 2).
        Assert.Equal(2 * Distance(centers[1], engine.Center), Distance(centers[0], engine.Center), 1);
        Assert.Equal(["4", "2", "4", "2"], points.Select(p => ((LabelGeometry)p.Context.Label!).Text));

        // the stroke runs from the last point back to the first: the middle of that piece is red
        var path = series.Stroke!.GetGeometries(chart.CoreCanvas).OfType<CubicBezierAreaGeometry>().Single();
        // Four values give five commands, the extra one being the piece that closes the line.
        Assert.Equal(5, path.Commands.Count);
        var middle = new LvcPoint((centers[3].X + centers[0].X) / 2, (centers[3].Y + centers[0].Y) / 2);
        // Pixel coordinates are truncated to whole pixels before sampling.
        var pixel = ChartHost.Pixel(frame, (int)middle.X, (int)middle.Y);
        // The loose red test allows for anti-aliasing, and the pixel's text becomes the failure
        // message.
        Assert.True(pixel.R > 200 && pixel.G < 80 && pixel.B < 80, pixel.ToString());
    }

    [AvaloniaFact]
    public void AngularTicks_draw_around_the_chart_and_raise_their_pointer_down()
    {
        // TicksLength sets the long ticks' length, checked as 10 below, and OuterOffset pulls
        // every tick's start 5 pixels inside the outer radius.
        var ticks = new XamlAngularTicks
        {
            Stroke = new SolidColorPaint(SKColors.Blue, 2),
            LabelsPaint = new SolidColorPaint(SKColors.Black),
            Labeler = v => $"t{v}",
            TicksLength = 10,
            OuterOffset = 5,
        };
        // ForceStepToMin with MinStep 2 keeps the step at 2 across 0..8, which gives the
        // separators t0 to t6.
        var angleAxis = new PolarAxis { MinLimit = 0, MaxLimit = 8, ForceStepToMin = true, MinStep = 2 };
        var chart = new PolarChart
        {
            AngleAxes = new PolarAxesCollection { angleAxis },
            VisualElements = new VisualsCollection { ticks },
        };
        // Only the measure and draw matter here, so the frame is discarded.
        _ = ChartHost.Show(chart);
        var engine = Engine(chart);

        // separators at 0, 2, 4, 6 (8 meets 0 on a full circle): a long tick each and four short ones after each
        var lines = ticks.Stroke.GetGeometries(chart.CoreCanvas).OfType<LineGeometry>().ToArray();
        // 4 long ticks plus 4 × 4 short ones gives 20.
        Assert.Equal(20, lines.Length);
        Assert.All(lines, l => Assert.Equal(engine.OuterRadius - 5, Distance(new LvcPoint(l.X1, l.Y1), engine.Center), 1));
        // Only the four long ticks measure exactly TicksLength from (X, Y) to (X1, Y1); the short
        // ones fall outside the 0.1 tolerance.
        Assert.Equal(4, lines.Count(l => Math.Abs(Distance(new LvcPoint(l.X, l.Y), new LvcPoint(l.X1, l.Y1)) - 10) < 0.1));
        var labels = ticks.LabelsPaint.GetGeometries(chart.CoreCanvas).OfType<LabelGeometry>().Select(l => l.Text);
        // The labels are sorted so the check ignores the order they were drawn in.
        Assert.Equal(["t0", "t2", "t4", "t6"], labels.OrderBy(t => t));

        var pressed = 0;
        ticks.PointerDown += (_, _) => pressed++;
        // Of these two presses, one near the centre and one at the control's corner, exactly one
        // reaches the ticks' handler.
        engine.InvokePointerDown(new LvcPoint(engine.Center.X + 10, engine.Center.Y));
        engine.InvokePointerDown(new LvcPoint(1, 1));
        Assert.Equal(1, pressed);
    }
}
