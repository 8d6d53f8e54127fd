/*
 * Renders a line series into a 100x100 SkiaSharp bitmap through the test chart and checks its
 * pixels. After Update lays the chart out, DrawFrame paints the canvas onto the bitmap over a
 * white background. Values 1, 3 and 1 with no padding put the line through (0, 100), (50, 0) and
 * (100, 100). Pivot 1 closes the area at the bottom edge.
 */
using LiveChartsCore.Drawing;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Drawing;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.SkiaSharpView.Painting;
using SkiaSharp;
using Xunit;

namespace LiveChartsCore.Tests.Kernel;

public class LineSeriesDrawingTests
{
    [Fact]
    public void LineSeriesDrawsItsLineAndTheAreaDownToThePivotWithThemedDefaults()
    {
        LiveChartsSkiaSharp.Initialize();
        var series = new LineSeries<double, CircleGeometry, LabelGeometry>
        {
            Values = new double[] { 1, 3, 1 },
            DataPadding = new LvcPoint(0, 0),
            Pivot = 1,
            LineSmoothness = 0,
            Stroke = new SolidColorPaint(SKColors.Blue, 4),
            GeometryFill = null,
            GeometryStroke = null,
        };
        var chart = KernelTestChart.Create(series);
        // Update must run before the frame is drawn so the series has shapes to paint.
        chart.Update();

        using var bitmap = new SKBitmap(100, 100);
        using (var canvas = new SKCanvas(bitmap))
            chart.Canvas.DrawFrame(new SkiaSharpDrawingContext(bitmap.Info, canvas, SKColors.White));

        var fill = Assert.IsType<SolidColorPaint>(series.Fill);   // the default became the series color, see-through
        Assert.Equal(new SKColor(33, 150, 243, 50), fill.Color);
        Assert.Equal(SKColors.Blue, bitmap.GetPixel(25, 50));       // on the line from (0, 100) to (50, 0)
        Assert.Equal(SKColors.White, bitmap.GetPixel(10, 30));      // above the line
        var area = bitmap.GetPixel(50, 80);                         // between the line and the pivot
        // The fill is blue at alpha 50 over white, so red blends to about 255 - 50 / 255 * 222 ≈
        // 211 while blue stays higher. The check only asks for a bluish pixel that is not pure
        // white.
        Assert.True(area.Blue > area.Red && area.Red < 255, area.ToString());
    }
}
