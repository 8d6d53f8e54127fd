using System;
using LiveChartsCore.Drawing;
using LiveChartsCore.Motion;
using SkiaSharp;

namespace LiveChartsCore.SkiaSharpView.Drawing;

/// <summary>
/// Draws a <see cref="CoreMotionCanvas"/> frame on an <see cref="SKCanvas"/>: each element is drawn
/// with its opacity, clip, transforms and drop shadow applied.
/// </summary>
public class SkiaSharpDrawingContext : DrawingContext
{
    /// <summary>Initializes a context that draws on the canvas of a surface of the given size.</summary>
    /// <param name="info">The size and color type of the surface.</param>
    /// <param name="canvas">The canvas to draw on.</param>
    /// <param name="background">The color the canvas is cleared with when a frame begins; empty clears nothing.</param>
    public SkiaSharpDrawingContext(SKImageInfo info, SKCanvas canvas, SKColor background = default)
    {
        Info = info;
        Canvas = canvas;
        Background = background;
    }

    /// <summary>Gets the size and color type of the surface.</summary>
    public SKImageInfo Info { get; }

    /// <summary>Gets the canvas drawn on.</summary>
    public SKCanvas Canvas { get; }

    /// <summary>Gets or sets the color the canvas is cleared with when a frame begins; empty clears nothing.</summary>
    public SKColor Background { get; set; }

    /// <summary>Gets or sets the SkiaSharp paint of the active paint; null when none is selected.</summary>
    public SKPaint? ActiveSkiaPaint { get; set; }

    /// <inheritdoc/>
    public override void OnBeginDraw()
    {
        if (Background != SKColor.Empty) Canvas.Clear(Background);
    }

    /// <inheritdoc/>
    public override void ClearPaintSelection(LiveChartsCore.Painting.Paint paint)
    {
        base.ClearPaintSelection(paint);
        ActiveSkiaPaint = null;
    }

    /// <inheritdoc/>
    public override void Draw(IDrawnElement element)
    {
        var opacity = element.Opacity;
        if (opacity <= 0) return;

        var count = Canvas.Save();
        SKImageFilter? shadow = null;
        try
        {
            if (element is DrawnGeometry geometry)
            {
                var clip = geometry.ClippingBounds;
                if (!clip.IsEmpty) Canvas.ClipRect(clip.AsSKRect());
                if (geometry.HasTransform) ApplyTransform(geometry);

                if (geometry.DropShadow is { } ds && ActiveSkiaPaint is not null)
                {
                    shadow = SKImageFilter.CreateDropShadow(ds.Dx, ds.Dy, ds.SigmaX, ds.SigmaY, ds.Color.AsSKColor());
                    ActiveSkiaPaint.ImageFilter = shadow;
                }
            }

            if (opacity < 1)
            {
                using var layer = new SKPaint { Color = SKColors.Black.WithAlpha((byte)(255 * opacity)) };
                _ = Canvas.SaveLayer(layer);
            }

            element.Draw(this);
        }
        finally
        {
            if (shadow is not null && ActiveSkiaPaint is not null) ActiveSkiaPaint.ImageFilter = null;
            shadow?.Dispose();
            Canvas.RestoreToCount(count);
        }
    }

    private void ApplyTransform(DrawnGeometry geometry)
    {
        var t = geometry.TranslateTransform;
        Canvas.Translate(t.X, t.Y);

        var size = geometry.Measure();
        var left = geometry.X;
        var top = geometry.Y;
        if (geometry is BaseLabelGeometry label)
        {
            // a label's box is placed around (X, Y) by its alignment
            left -= size.Width * AlignFactor(label.HorizontalAlign);
            top -= size.Height * AlignFactor(label.VerticalAlign);
        }
        var o = geometry.TransformOrigin;
        var ox = left + size.Width * o.X;
        var oy = top + size.Height * o.Y;

        Canvas.Translate(ox, oy);
        var r = geometry.RotateTransform;
        if (r != 0) Canvas.RotateDegrees(r);
        var s = geometry.ScaleTransform;
        if (s.X != 1 || s.Y != 1) Canvas.Scale(s.X, s.Y);
        var k = geometry.SkewTransform;
        if (k.X != 0 || k.Y != 0)
            Canvas.Skew((float)Math.Tan(k.X * Math.PI / 180), (float)Math.Tan(k.Y * Math.PI / 180));
        Canvas.Translate(-ox, -oy);
    }

    /// <summary>Gets how far along its size an element aligned this way stands from its anchor (0, 0.5 or 1).</summary>
    internal static float AlignFactor(Align align) => align switch
    {
        Align.Start => 0f,
        Align.End => 1f,
        _ => 0.5f
    };
}
