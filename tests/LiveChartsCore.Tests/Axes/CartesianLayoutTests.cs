using System;
using System.Linq;
using LiveChartsCore.Drawing;
using LiveChartsCore.Generators;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.Physics;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.SkiaSharpView.Painting;
using SkiaSharp;
using Xunit;

namespace LiveChartsCore.Tests.Axes;

public class CartesianLayoutTests
{
    [Fact]
    public void AutoMarginIsTheAxesBandsAndEachAxisStandsOnItsEdge()
    {
        var view = new TestCartesianView(400, 300);
        view.AddSeries(0, 10, 0, 1000);
        view.Core.Update();
        var chart = view.Core;
        var bottom = chart.DrawMarginLocation.Y + chart.DrawMarginSize.Height;

        Assert.Equal(view.YAxis.Size.Width, chart.DrawMarginLocation.X, 3);        // Y labels on the left
        Assert.Equal(300 - view.XAxis.Size.Height, bottom, 3);                       // X labels at the bottom
        Assert.Equal(bottom, view.XAxis.Yo, 3);
        Assert.Equal(chart.DrawMarginLocation.X, view.YAxis.Xo, 3);
        Assert.True(view.YAxis.PossibleMaxLabelSize.Width > view.XAxis.PossibleMaxLabelSize.Width / 4);

        // a name adds its own band beyond the labels
        var left = chart.DrawMarginLocation.X;
        view.YAxis.Name = "Sales";
        view.Core.Update();
        Assert.True(chart.DrawMarginLocation.X > left + 15);
        Assert.Equal(view.YAxis.GetNameLabelSize(chart).Width, view.YAxis.NameDesiredSize.Width, 3);
    }

    [Fact]
    public void DrawMarginRules()
    {
        var view = new TestCartesianView(400, 300) { DrawMargin = new Margin(50, Margin.Auto, 20, 30) };
        view.AddSeries(0, 10, 0, 10);
        view.Core.Update();
        var chart = view.Core;
        Assert.Equal(50, chart.DrawMarginLocation.X);
        Assert.Equal(380, chart.DrawMarginLocation.X + chart.DrawMarginSize.Width, 3);
        Assert.Equal(270, chart.DrawMarginLocation.Y + chart.DrawMarginSize.Height, 3);
        Assert.True(chart.DrawMarginLocation.Y > 0);   // measured: half a Y label, so the top one is not cut

        // End puts an X axis on top and a Y axis on the right; a hidden axis takes no room
        var moved = new TestCartesianView(400, 300);
        moved.AddSeries(0, 10, 0, 10);
        moved.XAxis.Position = AxisPosition.End;
        moved.YAxis.Position = AxisPosition.End;
        moved.Core.Update();
        var m = moved.Core;
        Assert.Equal(moved.XAxis.Size.Height, m.DrawMarginLocation.Y, 3);
        Assert.Equal(m.DrawMarginLocation.Y, moved.XAxis.Yo, 3);
        Assert.Equal(400 - moved.YAxis.Size.Width, m.DrawMarginLocation.X + m.DrawMarginSize.Width, 3);
        moved.YAxis.IsVisible = false;
        moved.Core.Update();
        Assert.Equal(400 - moved.XAxis.PossibleMaxLabelSize.Width / 2, m.DrawMarginLocation.X + m.DrawMarginSize.Width, 3);
    }

    [Fact]
    public void SeriesScaleAtTheirAxesAndRemovedAxesLeaveTheCanvas()
    {
        var view = new TestCartesianView(400, 300);
        var right = new Axis { Position = AxisPosition.End, LabelsPaint = new SolidColorPaint(SKColors.Black) };
        view.Y.Add(right);
        view.AddSeries(0, 10, 0, 10);
        view.AddSeries(0, 10, 500, 900).ScalesYAt = 1;
        view.Core.Update();
        Assert.Equal((0d, 10d), (view.YAxis.GetLimits().Min, view.YAxis.GetLimits().Max));
        Assert.Equal((500d, 900d), (right.GetLimits().Min, right.GetLimits().Max));
        Assert.Same(right, view.Core.GetYAxis((ICartesianSeries)view.SeriesList[1]));
        Assert.Contains(right.LabelsPaint!, view.CoreCanvas.Paints);
        Assert.All(view.SeriesList.Cast<BoundsSeries>(), s => Assert.Equal(1, s.Invalidations));

        view.Y.Remove(right);
        view.SeriesList.RemoveAt(1);
        view.Core.Update();
        Assert.DoesNotContain(right.LabelsPaint!, view.CoreCanvas.Paints);
        Assert.Equal(2, ((BoundsSeries)view.SeriesList[0]).Invalidations);

        // without axes in a dimension nothing can be scaled, so series are not drawn
        view.X.Clear();
        view.Core.Update();
        Assert.Equal(2, ((BoundsSeries)view.SeriesList[0]).Invalidations);
    }

    [Fact]
    public void AxesDrawSeparatorsAndThemedDefaults()
    {
        var view = new TestCartesianView(400, 300);
        view.AddSeries(0, 10, 0, 100);
        var red = new SolidColorPaint(SKColors.Red, 1) { IsAntialias = false };
        view.YAxis.SeparatorsPaint = red;
        view.XAxis.SeparatorsPaint = null;
        view.Core.Update();

        var chart = view.Core;
        var y = chart.GetScaler(view.YAxis);
        var lines = view.Geometries<LineGeometry>(red);
        Assert.Equal(6, lines.Length);        // 0, 20 ... 100
        Assert.All(lines, l => Assert.Equal((chart.DrawMarginLocation.X, chart.DrawMarginLocation.X + chart.DrawMarginSize.Width), (l.X, l.X1)));
        using var bitmap = view.Render();
        var row = (int)Math.Round(y.ToPixels(40));
        var x = (int)(chart.DrawMarginLocation.X + chart.DrawMarginSize.Width / 2);
        Assert.Contains(new[] { row - 1, row, row + 1 }, r => bitmap.GetPixel(x, r) == SKColors.Red);
        Assert.Equal(SKColors.White, bitmap.GetPixel(x, (int)Math.Round(y.ToPixels(50))));

        // Paint.Default labels get the theme's text color; null draws nothing and takes no room
        var texts = view.CoreCanvas.Paints.OfType<SolidColorPaint>()
            .Where(p => view.Geometries<LabelGeometry>(p).Any()).ToArray();
        Assert.All(texts, p => Assert.Equal(new SKColor(90, 90, 90), p.Color));
        Assert.Equal(2, texts.Length);
        view.XAxis.LabelsPaint = null;
        view.Core.Update();
        Assert.Equal(0, view.XAxis.Size.Height);
        Assert.Single(view.CoreCanvas.Paints, p => view.Geometries<LabelGeometry>(p).Any());
    }

    [Fact]
    public void ShapesAnimateToTheNewRangeAndLeavingOnesAreRemoved()
    {
        var view = new TestCartesianView(400, 300) { AnimationsSpeed = TimeSpan.FromMilliseconds(100), EasingFunction = EasingFunctions.Linear };
        view.AddSeries(0, 10, 0, 100);
        var labels = new SolidColorPaint(SKColors.Black);
        view.YAxis.LabelsPaint = labels;
        view.Core.Update();
        view.Time = 0;
        view.Render().Dispose();
        view.Time = 500;
        view.Render().Dispose();
        var hundred = view.Geometries<LabelGeometry>(labels).Single(l => l.Text == "100");
        var from = hundred.Y;

        view.SeriesList[0] = new BoundsSeries(0, 10, 0, 200);
        view.Core.Update();
        var to = view.Core.GetScaler(view.YAxis).ToPixels(100);
        view.Time = 1000;
        Assert.Equal(100, view.YAxis.MotionMaxLimit, 3);  // the limit moves too
        view.Render().Dispose();
        Assert.Equal(from, hundred.Y, 3);                 // starts where it stood
        view.Time = 1050;
        view.Render().Dispose();
        Assert.Equal((from + to) / 2, hundred.Y, 1);      // halfway at half the time
        Assert.Equal(150, view.YAxis.MotionMaxLimit, 1);
        Assert.Equal(0.5, view.Geometries<LabelGeometry>(labels).Single(l => l.Text == "20").Opacity, 2);  // fading out
        Assert.Equal(0.5, view.Geometries<LabelGeometry>(labels).Single(l => l.Text == "50").Opacity, 2);  // fading in
        view.Time = 1200;
        view.Render().Dispose();
        view.Render().Dispose();
        Assert.Equal(to, hundred.Y, 3);
        Assert.DoesNotContain(view.Geometries<LabelGeometry>(labels), l => l.Text == "20");   // faded out and removed
        Assert.Equal(200, view.YAxis.MotionMaxLimit, 3);
    }

    [Fact]
    public void SharedAxesShowOneRangeAndFollowEachOthersLimits()
    {
        var a = new TestCartesianView();
        var b = new TestCartesianView();
        a.AddSeries(0, 10, 0, 1);
        b.AddSeries(5, 20, 0, 1);
        _ = new BaseSharedAxesPair { First = a.XAxis, Second = b.XAxis };
        a.Core.Update();
        b.Core.Update();
        a.Core.Update();
        Assert.Equal((0d, 20d), (a.XAxis.GetLimits().Min, a.XAxis.GetLimits().Max));
        Assert.Equal((0d, 20d), (b.XAxis.GetLimits().Min, b.XAxis.GetLimits().Max));

        a.XAxis.SetLimits(2, 3, 4, true, true);          // narrower than the step: widened around its centre
        Assert.Equal((0.5, 4.5), (b.XAxis.MinLimit!.Value, b.XAxis.MaxLimit!.Value));
        a.XAxis.MinLimit = 1;                            // set directly: the pair copies it
        Assert.Equal(1, b.XAxis.MinLimit);
    }

    [Fact]
    public void CrosshairFollowsThePointerInsideThePlot()
    {
        var view = new TestCartesianView();
        view.AddSeries(0, 10, 0, 10);
        var line = new SolidColorPaint(SKColors.Blue);
        var label = new SolidColorPaint(SKColors.Black);
        view.XAxis.CrosshairPaint = line;
        view.XAxis.CrosshairLabelsPaint = label;
        view.Core.Update();
        var chart = view.Core;
        var x = chart.GetScaler(view.XAxis).ToPixels(5);

        chart.InvokePointerMove(new LvcPoint(x, chart.DrawMarginLocation.Y + 10));
        var drawn = Assert.Single(view.Geometries<LineGeometry>(line));
        Assert.Equal((x, chart.DrawMarginLocation.Y, x, chart.DrawMarginLocation.Y + chart.DrawMarginSize.Height), (drawn.X, drawn.Y, drawn.X1, drawn.Y1));
        Assert.Equal("5", Assert.Single(view.Geometries<LabelGeometry>(label)).Text);

        chart.InvokePointerMove(new LvcPoint(1, 1));      // outside the plot
        Assert.Empty(view.Geometries<LineGeometry>(line));
        chart.InvokePointerMove(new LvcPoint(x, chart.DrawMarginLocation.Y + 10));
        chart.InvokePointerLeft();
        Assert.Empty(view.Geometries<LabelGeometry>(label));
    }

    [Fact]
    public void ColumnsAreFoundByXRowsByYAndMixesByBoth()
    {
        var view = new TestCartesianView();
        view.AddSeries(0, 1, 0, 1, SeriesProperties.Bar | SeriesProperties.PrimaryAxisVerticalOrientation);
        view.Core.Update();
        Assert.Equal(FindingStrategy.CompareOnlyX, view.Core.GetFindingStrategy());
        view.SeriesList[0] = new BoundsSeries(0, 1, 0, 1) { SeriesProperties = SeriesProperties.Bar | SeriesProperties.PrimaryAxisHorizontalOrientation };
        view.Core.Update();
        Assert.Equal(FindingStrategy.CompareOnlyY, view.Core.GetFindingStrategy());
        view.AddSeries(0, 1, 0, 1);
        view.Core.Update();
        Assert.Equal(FindingStrategy.CompareAll, view.Core.GetFindingStrategy());
    }
}
