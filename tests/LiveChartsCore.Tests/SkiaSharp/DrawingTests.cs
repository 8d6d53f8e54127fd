/*
 * Draws geometries straight onto a SkiaSharp bitmap through CoreMotionCanvas, with no chart
 * involved, and checks pixels. The tests cover paint order, opacity, label backgrounds and
 * padding, area closing, an animated segment, rounded corners, SVG paths, transforms and clipping.
 * Render wraps a new bitmap in a white-backed drawing context and draws one frame; the caller
 * disposes the bitmap. Each test adds geometries to paints, registers the paints as drawable
 * tasks, renders, and reads pixels. After a frame, IsValid shows whether a transition was still
 * unfinished.
 */
using System;
using LiveChartsCore.Drawing;
using LiveChartsCore.Motion;
using LiveChartsCore.Physics;
using LiveChartsCore.SkiaSharpView.Drawing;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.SkiaSharpView.Painting;
using SkiaSharp;
using Xunit;

namespace LiveChartsCore.Tests.SkiaSharp;

public class DrawingTests
{
    /// <summary>
    /// Bitmaps are 100 by 100 unless a size is given.
    /// </summary>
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
        // The red circle at (0, 0) and the blue one at (10, 10), both 40 wide, overlap between 10
        // and 40 on each axis.
        red.AddGeometryToPaintTask(canvas, new CircleGeometry { X = 0, Y = 0, Width = 40, Height = 40 });
        blue.AddGeometryToPaintTask(canvas, new CircleGeometry { X = 10, Y = 10, Width = 40, Height = 40 });
        // This blue circle spans x 60 to 100 and touches no other shape, so its half opacity shows
        // against white.
        blue.AddGeometryToPaintTask(canvas, new CircleGeometry { X = 60, Y = 0, Width = 40, Height = 40, Opacity = 0.5f });
        var text = new SolidColorPaint(SKColors.Black) { ZIndex = 3 };
        // The pixel (40, 70) is 10 left of and 10 above the text's centre, inside the 12 pixel
        // padding, so it shows the green background rather than the glyphs.
        text.AddGeometryToPaintTask(canvas, new LabelGeometry
        {
            Text = "Hi", X = 50, Y = 80, TextSize = 10, Background = new LvcColor(0, 255, 0), Padding = new Padding(12)
        });
        canvas.AddDrawableTask(text);   // added first: order comes from ZIndex only
        canvas.AddDrawableTask(red);
        canvas.AddDrawableTask(blue);

        using var bitmap = Render(canvas);

        Assert.Equal(SKColors.Red, bitmap.GetPixel(28, 28));       // overlap: the higher ZIndex on top
        // (40, 40) is about 28 from red's centre (20, 20) but about 14 from blue's (30, 30), so
        // only blue covers it.
        Assert.Equal(SKColors.Blue, bitmap.GetPixel(40, 40));
        var faded = bitmap.GetPixel(80, 20);                        // half-transparent blue over white
        // Half blue over white leaves the red channel near 255 / 2 ≈ 128 and the blue channel at
        // 255.
        Assert.InRange(faded.Red, 120, 135);
        Assert.Equal(255, faded.Blue);
        Assert.Equal(new SKColor(0, 255, 0), bitmap.GetPixel(50 - 10, 80 - 10)); // padding box around the centred text
        Assert.Equal(SKColors.White, bitmap.GetPixel(5, 95));
        // No transition was pending, so one frame leaves the canvas valid.
        Assert.True(canvas.IsValid);
    }

    [Fact]
    public void AreaClosesToPivotAndStaysInvalidWhileASegmentMoves()
    {
        // The canvas reads time from this variable, so the test moves the clock by hand instead of
        // waiting.
        long time = 0;
        var canvas = new CoreMotionCanvas { Clock = () => time };
        // CloseToPivot closes the area down to y = 45, so the fill lies between the curve and that
        // line.
        var area = new CubicBezierAreaGeometry { ClosingMethod = VectorClosingMethod.CloseToPivot, Pivot = 45 };
        var moving = new Segment { Xi = 20, Yi = 5, Xm = 30, Ym = 5, Xj = 40, Yj = 5 };
        // The first command only sets the start at (0, 5), and the second is a flat segment to
        // (40, 5).
        _ = area.Commands.AddLast(new Segment { Xj = 0, Yj = 5 });
        _ = area.Commands.AddLast(moving);
        // Setting the transition first makes the following change of Yj animate over 100 ms
        // instead of jumping.
        moving.SetTransition(new Animation(EasingFunctions.Linear, TimeSpan.FromMilliseconds(100)));
        moving.Yj = 25;   // the end moves down; the control points stay
        var fill = new SolidColorPaint(SKColors.Blue);
        fill.AddGeometryToPaintTask(canvas, area);
        var shapes = new SolidColorPaint(SKColors.Red);
        // A border radius of 20 rounds the corners, which puts (52, 2) outside the shape.
        shapes.AddGeometryToPaintTask(canvas, new RoundedRectangleGeometry { X = 50, Y = 0, Width = 50, Height = 50, BorderRadius = new LvcPoint(20, 20) });
        // The path spans 0..10 but is stretched to its 40 by 40 box at (0, 60), so (5, 65) falls
        // inside the triangle and (35, 95) lies past its long edge.
        shapes.AddGeometryToPaintTask(canvas, new SVGPathGeometry("M0 0 L10 0 L0 10 Z") { X = 0, Y = 60, Width = 40, Height = 40 });
        canvas.AddDrawableTask(fill);
        canvas.AddDrawableTask(shapes);

        using (var bitmap = Render(canvas))
        {
            Assert.Equal(SKColors.Blue, bitmap.GetPixel(20, 40));   // between the curve and the pivot
            Assert.Equal(SKColors.White, bitmap.GetPixel(20, 2));   // above the curve
            Assert.Equal(SKColors.Blue, bitmap.GetPixel(39, 10));   // the moving end starts at y = 5
            Assert.Equal(SKColors.Red, bitmap.GetPixel(75, 25));
            Assert.Equal(SKColors.White, bitmap.GetPixel(52, 2));   // rounded corner
            Assert.Equal(SKColors.Red, bitmap.GetPixel(5, 65));     // the triangle scaled into its box
            Assert.Equal(SKColors.White, bitmap.GetPixel(35, 95));
        }
        // At time 0 the transition has not finished, so the canvas stays invalid and needs another
        // frame.
        Assert.False(canvas.IsValid);

        // 200 ms is past the 100 ms animation.
        time = 200;
        using (var bitmap = Render(canvas)) Assert.Equal(SKColors.White, bitmap.GetPixel(39, 10)); // the end has come down to y = 25
        Assert.True(canvas.IsValid);
    }

    [Fact]
    public void LabelMeasuresLinesWrapsAtMaxWidthAndIncludesPadding()
    {
        var label = new LabelGeometry { Text = "aaa bbb\nc", TextSize = 10, LineHeight = 1.5f, Padding = new Padding(2, 3) };
        var size = label.Measure();
        Assert.Equal(2 * 15 + 6, size.Height, 3);

        // One pixel narrower than "aaa bbb", so that line breaks in two and the text takes three
        // lines: 3 × 15 + 6 = 51.
        label.MaxWidth = new LabelGeometry { Text = "aaa bbb", TextSize = 10 }.Measure().Width - 1;
        var wrapped = label.Measure();
        Assert.Equal(3 * 15 + 6, wrapped.Height, 3);
        Assert.True(wrapped.Width < size.Width);
    }

    [Fact]
    public void TransformsTurnAroundTheOriginAndClippingBoundsCut()
    {
        var canvas = new CoreMotionCanvas();
        var paint = new SolidColorPaint(SKColors.Red);
        // An 80 by 10 bar centred at (50, 50); turned 90 degrees about its centre, it stands
        // upright at x 45..55, y 10..90.
        paint.AddGeometryToPaintTask(canvas, new RoundedRectangleGeometry { X = 10, Y = 45, Width = 80, Height = 10, RotateTransform = 90 });
        paint.AddGeometryToPaintTask(canvas, new RoundedRectangleGeometry
        {
            X = 0, Y = 0, Width = 100, Height = 10, ClippingBounds = new LvcRectangle(new LvcPoint(0, 0), new LvcSize(20, 100))
        });
        canvas.AddDrawableTask(paint);

        using var bitmap = Render(canvas);
        Assert.Equal(SKColors.Red, bitmap.GetPixel(50, 85));    // turned upright around its centre (50, 50)
        // (15, 50) lay inside the bar before the turn but not after it.
        Assert.Equal(SKColors.White, bitmap.GetPixel(15, 50));
        Assert.Equal(SKColors.Red, bitmap.GetPixel(15, 5));
        Assert.Equal(SKColors.White, bitmap.GetPixel(30, 5));   // clipped away
    }
}
