using Avalonia;
using Avalonia.Controls;
using Avalonia.Threading;
using LiveChartsCore.Motion;

namespace LiveChartsCore.SkiaSharpView.Avalonia.Drawing;

/// <summary>
/// The Avalonia control a chart draws in: it draws its <see cref="CoreMotionCanvas"/> through
/// Avalonia's Skia renderer and asks for a new frame while anything on the canvas still moves.
/// </summary>
public class MotionCanvas : Control
{
    private readonly object _frameLock = new();
    private bool _frameRequested;

    /// <summary>Initializes the control.</summary>
    public MotionCanvas()
    {
        ClipToBounds = true;
        CanvasCore.Invalidated += OnCanvasInvalidated;
    }

    /// <summary>Gets the canvas the chart's engine draws on.</summary>
    public CoreMotionCanvas CanvasCore { get; } = new();

    /// <inheritdoc/>
    public override void Render(global::Avalonia.Media.DrawingContext context) =>
        context.Custom(new SkiaDrawOperation(new Rect(Bounds.Size),
            CanvasCore.DrawFrame));

    // The canvas may ask from the render thread: the frame is asked for on the UI thread, once.
    private void OnCanvasInvalidated(CoreMotionCanvas canvas)
    {
        lock (_frameLock)
        {
            if (_frameRequested) return;
            _frameRequested = true;
        }
        Dispatcher.UIThread.Post(() =>
        {
            lock (_frameLock) _frameRequested = false;
            InvalidateVisual();
        }, DispatcherPriority.Render);
    }
}
