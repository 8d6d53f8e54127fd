using System;
using Avalonia;
using Avalonia.Media;
using Avalonia.Platform;
using Avalonia.Rendering.SceneGraph;
using Avalonia.Skia;
using LiveChartsCore.SkiaSharpView.Drawing;
using SkiaSharp;

namespace LiveChartsCore.SkiaSharpView.Avalonia.Drawing;

/// <summary>
/// A draw operation Avalonia runs when it renders a control: it leases the SkiaSharp canvas of
/// Avalonia's Skia renderer and hands a drawing context on it, clipped to the control's bounds,
/// to a drawing action.
/// </summary>
public sealed class SkiaDrawOperation(Rect bounds, Action<SkiaSharpDrawingContext> draw) : ICustomDrawOperation
{
    /// <inheritdoc/>
    public Rect Bounds { get; } = bounds;

    /// <inheritdoc/>
    public bool HitTest(Point p) => Bounds.Contains(p);

    /// <inheritdoc/>
    public void Render(ImmediateDrawingContext context)
    {
        var leaseFeature = context.TryGetFeature<ISkiaSharpApiLeaseFeature>();
        if (leaseFeature is null) return;
        using var lease = leaseFeature.Lease();
        var canvas = lease.SkCanvas;
        _ = canvas.Save();
        canvas.ClipRect(new SKRect(0, 0, (float)Bounds.Width, (float)Bounds.Height));
        var info = new SKImageInfo((int)Math.Ceiling(Bounds.Width), (int)Math.Ceiling(Bounds.Height));
        draw(new SkiaSharpDrawingContext(info, canvas));
        canvas.Restore();
    }

    /// <summary>Never equal to another operation, so each render draws the current frame.</summary>
    public bool Equals(ICustomDrawOperation? other) => false;

    /// <inheritdoc/>
    public void Dispose() { }
}
