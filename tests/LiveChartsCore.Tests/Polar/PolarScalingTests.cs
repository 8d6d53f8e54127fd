/*
 * Checks how polar charts turn data into angle and radius pixels. PolarScaler is first tested
 * alone with fixed numbers; then come the axis limits, inversion and fit-to-bounds that a measured
 * chart produces. Chart builds a one-series chart with one angle axis and one radius axis, using a
 * default axis wherever none is given. Measure shows the chart through ChartHost so the engine is
 * laid out before a test reads its axes' motion limits, centre and radii.
 */
using System;
using System.Linq;
using Avalonia.Headless.XUnit;
using LiveChartsCore.Drawing;
using LiveChartsCore.Measure;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Avalonia;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.Tests.AvaloniaView;
using Xunit;

namespace LiveChartsCore.Tests.Polar;

public class PolarScalingTests
{
    private static PolarChartEngine Measure(PolarChart chart)
    {
        _ = ChartHost.Show(chart);
        return (PolarChartEngine)chart.CoreChart;
    }

    /// <summary>
    /// A test that passes an axis in can read that same instance's limits after measuring.
    /// </summary>
    private static PolarChart Chart(double[] values, PolarAxis? angle = null, PolarAxis? radius = null) => new()
    {
        Series = new SeriesCollection { new XamlPolarLineSeries { Values = values } },
        AngleAxes = new PolarAxesCollection { angle ?? new PolarAxis() },
        RadiusAxes = new PolarAxesCollection { radius ?? new PolarAxis() },
    };

    [Theory]
    [InlineData(1, 10, false, false, 160, 100)] // a quarter of the angle range past -90 degrees: 0 degrees, at the outer radius
    [InlineData(0, 5, false, false, 100, 60)]   // -90 degrees (up), half way between the inner and the outer radius
    [InlineData(1, 10, true, false, 40, 100)]   // inverted angle: three quarters past -90 degrees
    [InlineData(2, 10, false, true, 100, 120)]  // inverted radius: the largest value at the inner radius
    public void Scaler_maps_angle_and_radius_values_to_pixels(double angle, double radius, bool invertAngle, bool invertRadius, float x, float y)
    {
        // Read against the cases, the arguments are: centre (100, 100), radii 20 to 60, angles 0
        // to 4 over 360 degrees starting at -90, and values 0 to 10. For (0, 5) the angle -90
        // points up and the radius is 20 + 5/10 × 40 = 40, giving the pixel (100, 60).
        var scaler = new PolarScaler(new LvcPoint(100, 100), 20, 60, 0, 4, 0, 10, -90, 360, invertAngle, invertRadius);
        var p = scaler.ToPixels(angle, radius);
        Assert.Equal(x, p.X, 3);
        Assert.Equal(y, p.Y, 3);
        // The value 0 maps to the inner radius, or to the outer one when the radius axis is
        // inverted.
        Assert.Equal(invertRadius ? 60 : 20, scaler.GetRadius(0), 3);
    }

    [AvaloniaFact]
    public void Angle_axis_on_a_full_circle_leaves_one_unit_after_the_last_value_and_a_partial_one_ends_at_it()
    {
        var full = Chart([1, 2, 3]);
        var engine = Measure(full);
        // The three values sit at 0, 1 and 2. On a full circle 3 meets 0, so ending the axis at 3
        // keeps the last value from landing on the first.
        Assert.Equal((0d, 3d), (engine.AngleAxes[0].MotionMinLimit, engine.AngleAxes[0].MotionMaxLimit));

        var half = Chart([1, 2, 3]);
        // On a half circle the ends never meet, so the axis stops at the last index, 2.
        half.TotalAngle = 180;
        engine = Measure(half);
        Assert.Equal((0d, 2d), (engine.AngleAxes[0].MotionMinLimit, engine.AngleAxes[0].MotionMaxLimit));
    }

    [AvaloniaFact]
    public void Radius_axis_starts_at_zero_rounds_its_end_to_a_step_and_keeps_the_limits_it_is_given()
    {
        // The largest value is 7.3, so the rounded end must be a multiple of the chosen step that
        // is not below it.
        var engine = Measure(Chart([3, 7.3, 5]));
        var radius = engine.RadiusAxes[0];
        Assert.Equal(0, radius.MotionMinLimit);
        Assert.True(radius.MotionMaxLimit >= 7.3);
        Assert.Equal(0, radius.MotionMaxLimit % ((PolarAxis)radius).Step, 9);

        // Explicit limits are kept as given, not rounded to a step.
        var limited = new PolarAxis { MinLimit = 2, MaxLimit = 8 };
        var chart = Chart([3, 8, 5], radius: limited);
        engine = Measure(chart);
        Assert.Equal((2d, 8d), (limited.MotionMinLimit, limited.MotionMaxLimit));
        // ElementAt(1) is the value 8, the radius axis maximum, so its centre should sit on the
        // outer radius.
        var top = (CircleGeometry)((ISeries)chart.Series!.First()).Fetch(engine).ElementAt(1).Context.Visual!;
        var center = new LvcPoint(top.X + top.Width / 2, top.Y + top.Height / 2);
        Assert.Equal(engine.OuterRadius, Math.Sqrt(Math.Pow(center.X - engine.Center.X, 2) + Math.Pow(center.Y - engine.Center.Y, 2)), 1);
    }

    [AvaloniaFact]
    public void Inverted_radius_axis_puts_the_largest_value_at_the_inner_radius()
    {
        // MaxLimit 4 makes the value 4 the axis end; with the axis inverted, that end maps to the
        // inner radius, which InnerRadius sets to 30.
        var chart = Chart([1, 4], radius: new PolarAxis { IsInverted = true, MaxLimit = 4 });
        chart.InnerRadius = 30;
        var engine = Measure(chart);
        var v = (CircleGeometry)((ISeries)chart.Series!.First()).Fetch(engine).ElementAt(1).Context.Visual!;
        var d = Math.Sqrt(Math.Pow(v.X + v.Width / 2 - engine.Center.X, 2) + Math.Pow(v.Y + v.Height / 2 - engine.Center.Y, 2));
        Assert.Equal(30, d, 1);
    }

    [AvaloniaFact]
    public void Fit_to_bounds_grows_a_quarter_circle_to_fill_the_plot_area()
    {
        var round = Chart([1, 2]);
        round.TotalAngle = 90;
        round.InitialRotation = 180;
        // The same quarter span without fitting gives the baseline radius to compare against.
        var roundRadius = Measure(round).OuterRadius;

        var fitted = Chart([1, 2]);
        fitted.TotalAngle = 90;
        fitted.InitialRotation = 180;
        fitted.FitToBounds = true;
        var engine = Measure(fitted);
        // Fitting must grow the radius by more than half of the baseline.
        Assert.True(engine.OuterRadius > roundRadius * 1.5, $"{engine.OuterRadius} vs {roundRadius}");
        // the quarter (up and left of its centre) spans the plot area's height, its centre at the bottom
        Assert.Equal(Math.Min(engine.DrawMarginSize.Width, engine.DrawMarginSize.Height), engine.OuterRadius, 1);
        // The centre sits on the plot area's bottom edge.
        Assert.Equal(engine.DrawMarginLocation.Y + engine.DrawMarginSize.Height, engine.Center.Y, 1);
    }
}
