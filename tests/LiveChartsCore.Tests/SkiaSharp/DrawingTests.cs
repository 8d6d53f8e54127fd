using LiveChartsCore.Drawing;
using LiveChartsCore.Motion;
using LiveChartsCore.SkiaSharpView.Drawing;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.SkiaSharpView.Painting;
using SkiaSharp;
using Xunit;

namespace LiveChartsCore.Tests.SkiaSharp;

public class DrawingTests
{
    private static SKBitmap Render(CoreMotionCanvas canvas, int width = 100, int height = 100)
    {
        var bitmap = new SKBitmap(width, height);
        using var skCanvas = new SKCanvas(bitmap);
        canvas.DrawFrame(new SkiaSharpDrawingContext(bitmap.Info, skCanvas, SKColors.White));
        return bitmap;
    }

    [Fact]
    public void CanvasDrawsPaintsByZIndexWithOpacityAndLabelBackground()
    {
        var canvas = new CoreMotionCanvas();
        var red = new SolidColorPaint(SKColors.Red) { ZIndex = 2 };
        var blue = new SolidColorPaint(SKColors.Blue) { ZIndex = 1 };
        red.AddGeometryToPaintTask(canvas, new CircleGeometry { X = 0, Y = 0, Width = 40, Height = 40 });
        blue.AddGeometryToPaintTask(canvas, new CircleGeometry { X = 10, Y = 10, Width = 40, Height = 40 });
        blue.AddGeometryToPaintTask(canvas, new CircleGeometry { X = 60, Y = 0, Width = 40, Height = 40, Opacity = 0.5f });
        var text = new SolidColorPaint(SKColors.Black) { ZIndex = 3 };
        text.AddGeometryToPaintTask(canvas, new LabelGeometry
        {
            Text = "Hi", X = 50, Y = 80, TextSize = 10, Background = new LvcColor(0, 255, 0), Padding = new Padding(12)
        });
        canvas.AddDrawableTask(text);   // added first: order comes from ZIndex only
        canvas.AddDrawableTask(red);
        canvas.AddDrawableTask(blue);

        using var bitmap = Render(canvas);

        Assert.Equal(SKColors.Red, bitmap.GetPixel(28, 28));       // overlap: the higher ZIndex on top
        Assert.Equal(SKColors.Blue, bitmap.GetPixel(40, 40));
        var faded = bitmap.GetPixel(80, 20);                        // half-transparent blue over white
        Assert.InRange(faded.Red, 120, 135);
        Assert.Equal(255, faded.Blue);
        Assert.Equal(new SKColor(0, 255, 0), bitmap.GetPixel(50 - 10, 80 - 10)); // padding box around the centred text
        Assert.Equal(SKColors.White, bitmap.GetPixel(5, 95));
        Assert.True(canvas.IsValid);
    }
}
