// A stand-in for the SkiaSharp WPF view package, which the registry does not serve.
using System;

namespace SkiaSharp.Views.Desktop;

/// <summary>What a paint-surface event hands its handlers: the surface to draw on and its pixel layout.</summary>
public class SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info) : EventArgs
{
    /// <summary>Gets the surface to draw on.</summary>
    public SKSurface Surface { get; } = surface;

    /// <summary>Gets the size and pixel format of the surface.</summary>
    public SKImageInfo Info { get; } = info;
}
