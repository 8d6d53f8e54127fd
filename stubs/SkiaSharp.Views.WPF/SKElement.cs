// A stand-in for the SkiaSharp WPF view package, which the registry does not serve.
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using SkiaSharp.Views.Desktop;

namespace SkiaSharp.Views.WPF;

/// <summary>
/// A WPF element that SkiaSharp draws on: each render it lets <see cref="PaintSurface"/> handlers
/// draw on an <see cref="SKSurface"/> over the pixels of a <see cref="WriteableBitmap"/> the size of
/// the element in device pixels (its size times the DPI scale), then shows that bitmap.
/// </summary>
public class SKElement : FrameworkElement
{
    private WriteableBitmap? _bitmap;

    /// <summary>Raised when the element renders, to draw on its surface.</summary>
    public event EventHandler<SKPaintSurfaceEventArgs>? PaintSurface;

    /// <inheritdoc/>
    protected override void OnRender(DrawingContext drawingContext)
    {
        base.OnRender(drawingContext);
        if (Visibility != Visibility.Visible || ActualWidth <= 0 || ActualHeight <= 0) return;

        var scale = VisualTreeHelper.GetDpi(this);
        var width = (int)Math.Ceiling(ActualWidth * scale.DpiScaleX);
        var height = (int)Math.Ceiling(ActualHeight * scale.DpiScaleY);
        var info = new SKImageInfo(width, height, SKColorType.Bgra8888, SKAlphaType.Premul);

        if (_bitmap is null || _bitmap.PixelWidth != width || _bitmap.PixelHeight != height)
            _bitmap = new WriteableBitmap(width, height, 96 * scale.DpiScaleX, 96 * scale.DpiScaleY, PixelFormats.Pbgra32, null);

        _bitmap.Lock();
        try
        {
            using (var surface = SKSurface.Create(info, _bitmap.BackBuffer, _bitmap.BackBufferStride))
            {
                OnPaintSurface(new SKPaintSurfaceEventArgs(surface, info));
                surface.Canvas.Flush();
            }
            _bitmap.AddDirtyRect(new Int32Rect(0, 0, width, height));
        }
        finally
        {
            _bitmap.Unlock();
        }

        drawingContext.DrawImage(_bitmap, new Rect(0, 0, ActualWidth, ActualHeight));
    }

    /// <summary>Raises <see cref="PaintSurface"/>.</summary>
    protected virtual void OnPaintSurface(SKPaintSurfaceEventArgs e) => PaintSurface?.Invoke(this, e);
}
