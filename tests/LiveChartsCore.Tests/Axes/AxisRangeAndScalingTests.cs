using System;
using System.Globalization;
using System.Linq;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.SkiaSharpView.Painting;
using SkiaSharp;
using Xunit;

namespace LiveChartsCore.Tests.Axes;

public class AxisRangeAndScalingTests
{
    [Fact]
    public void LinearAxesSpanTheDataAndMapItOntoTheDrawMargin()
    {
        var view = new TestCartesianView();
        view.AddSeries(0, 10, -20, 100);
        view.Core.Update();

        var chart = view.Core;
        var (left, top) = (chart.DrawMarginLocation.X, chart.DrawMarginLocation.Y);
        var (width, height) = (chart.DrawMarginSize.Width, chart.DrawMarginSize.Height);
        Assert.Equal((0d, 10d), (view.XAxis.GetLimits().Min, view.XAxis.GetLimits().Max));
        Assert.Equal((-20d, 100d), (view.YAxis.GetLimits().Min, view.YAxis.GetLimits().Max));

        var x = chart.GetScaler(view.XAxis);
        var y = chart.GetScaler(view.YAxis);
        Assert.Equal(left, x.ToPixels(0), 3);
        Assert.Equal(left + width / 2, x.ToPixels(5), 3);
        Assert.Equal(left + width, x.ToPixels(10), 3);
        Assert.Equal(top + height, y.ToPixels(-20), 3);   // Y grows upwards
        Assert.Equal(top, y.ToPixels(100), 3);
    }

    [Fact]
    public void RangeRules()
    {
        // the points' padding (a bar's band) widens the data range
        var view = new TestCartesianView();
        view.AddSeries(0, 4, 0, 1).XPadding = 0.5;
        view.Core.Update();
        Assert.Equal((-0.5, 4.5), (view.XAxis.GetLimits().Min, view.XAxis.GetLimits().Max));
        Assert.Equal(0, view.XAxis.GetLimits().DataMin);

        // limits win over the data, and the data bounds stay known
        view.XAxis.MinLimit = 1;
        view.XAxis.MaxLimit = 3;
        view.Core.Update();
        var limits = view.XAxis.GetLimits();
        Assert.Equal((1d, 3d, 0d, 4d), (limits.Min, limits.Max, limits.DataMin, limits.DataMax));
        Assert.Equal(view.Core.DrawMarginLocation.X, view.Core.GetScaler(view.XAxis).ToPixels(1), 3);

        // one value opens one unit each side; no data shows 0 to 10
        var single = new TestCartesianView();
        single.AddSeries(5, 5, 7, 7);
        single.Core.Update();
        Assert.Equal((6d, 8d), (single.YAxis.GetLimits().Min, single.YAxis.GetLimits().Max));
        var empty = new TestCartesianView();
        empty.Core.Update();
        Assert.Equal((0d, 10d), (empty.YAxis.GetLimits().Min, empty.YAxis.GetLimits().Max));
    }

    [Fact]
    public void InvertedAxesRunTheOtherWay()
    {
        var view = new TestCartesianView();
        view.AddSeries(0, 10, 0, 10);
        view.XAxis.IsInverted = true;
        view.YAxis.IsInverted = true;
        view.YAxis.LabelsPaint = new SolidColorPaint(SKColors.Black);
        view.Core.Update();

        var chart = view.Core;
        Assert.Equal(chart.DrawMarginLocation.X + chart.DrawMarginSize.Width, chart.GetScaler(view.XAxis).ToPixels(0), 3);
        Assert.Equal(chart.DrawMarginLocation.Y, chart.GetScaler(view.YAxis).ToPixels(0), 3);
        // labels follow: the Y label "0" is drawn at the top
        var labels = view.Geometries<LabelGeometry>(view.YAxis.LabelsPaint);
        Assert.Equal("0", labels.OrderBy(l => l.Y).First().Text);
    }

    [Fact]
    public void LogarithmicAxisScalesByTheLogAndSeparatesAtPowers()
    {
        var view = new TestCartesianView();
        view.Y[0] = new LogarithmicAxis(10) { LabelsPaint = new SolidColorPaint(SKColors.Black) };
        view.AddSeries(0, 1, 3, 700);
        view.Core.Update();

        var axis = (Axis)view.Y[0];
        Assert.Equal((1d, 1000d), (axis.GetLimits().Min, axis.GetLimits().Max));   // whole powers of the base
        var chart = view.Core;
        var y = chart.GetScaler(axis);
        var bottom = chart.DrawMarginLocation.Y + chart.DrawMarginSize.Height;
        Assert.Equal(bottom - chart.DrawMarginSize.Height / 3, y.ToPixels(10), 2);
        Assert.Equal(10, y.ToChartValues(y.ToPixels(10)), 4);
        Assert.Equal(["1000", "100", "10", "1"], view.Texts(axis.LabelsPaint)); // ordered top to bottom
    }

    [Fact]
    public void DateAndTimeAxesCountInTheirUnitAndFormatLabels()
    {
        var view = new TestCartesianView(600, 300);
        var dates = new DateTimeAxis(TimeSpan.FromDays(1), d => d.ToString("MM-dd", CultureInfo.InvariantCulture));
        view.X[0] = dates;
        view.AddSeries(new DateTime(2024, 1, 1).Ticks, new DateTime(2024, 1, 31).Ticks, 0, 1);
        view.Core.Update();

        Assert.Equal(TimeSpan.TicksPerDay, dates.UnitWidth);
        var step = dates.GetStep(dates.GetLimits().Min, dates.GetLimits().Max, view.Core.DrawMarginSize.Width);
        Assert.Contains(step / TimeSpan.TicksPerDay, new double[] { 1, 2, 5, 10, 20 });
        var values = dates.GetSeparatorValues(dates.GetLimits().Min, dates.GetLimits().Max, step).ToArray();
        Assert.Equal("01-01", dates.GetLabelText(values[0]));
        Assert.All(values, v => Assert.Equal(0, (long)v % TimeSpan.TicksPerDay));

        var spans = new TimeSpanAxis(TimeSpan.FromMilliseconds(1), t => $"{t.TotalMilliseconds}ms");
        Assert.Equal("250ms", spans.GetLabelText(TimeSpan.FromMilliseconds(250).Ticks));
        Assert.True(spans.GetStep(0, TimeSpan.FromMilliseconds(3).Ticks, 1000) >= TimeSpan.TicksPerMillisecond);
    }
}

public class AxisScalingThroughSeriesTests
{
    [Fact]
    public void LineSeriesPointsStandOnALogarithmicAndInvertedScale()
    {
        var view = new TestCartesianView(400, 300);
        view.Y[0] = new LogarithmicAxis(10);
        view.XAxis.IsInverted = true;
        var series = new LineSeries<double, CircleGeometry, LabelGeometry> { Values = new double[] { 1, 10, 100 }, DataPadding = new(0, 0) };
        view.SeriesList.Add(series);
        view.Core.Update();

        var chart = view.Core;
        var dots = series.Fetch(chart).Select(p => (CircleGeometry)p.Context.Visual!).ToArray();
        var ys = dots.Select(d => d.Y + d.Height / 2).ToArray();
        Assert.Equal(ys[0] - ys[1], ys[1] - ys[2], 2);          // equal ratios, equal distances
        Assert.Equal(chart.DrawMarginLocation.Y + chart.DrawMarginSize.Height, ys[0], 2);
        Assert.Equal(chart.DrawMarginLocation.Y, ys[2], 2);
        Assert.True(dots[0].X > dots[2].X);                      // inverted X: the first point on the right
    }
}
