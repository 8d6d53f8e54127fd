using System;
using LiveChartsCore.Drawing;
using LiveChartsCore.Painting;

namespace LiveChartsCore;

/// <summary>
/// Library-wide settings: the theme colors and the factory a backend registers to make paints.
/// </summary>
public static class LiveCharts
{
    /// <summary>Gets or sets the colors series take, in order of their ids.</summary>
    public static LvcColor[] DefaultColors { get; set; } =
    [
        new(33, 150, 243), new(244, 67, 54), new(76, 175, 80), new(255, 152, 0),
        new(156, 39, 176), new(0, 188, 212), new(255, 193, 7), new(121, 85, 72),
        new(96, 125, 139), new(233, 30, 99)
    ];

    /// <summary>Gets or sets the color of axis labels, names and legend text.</summary>
    public static LvcColor DefaultTextColor { get; set; } = new(90, 90, 90);

    /// <summary>Gets or sets the color of separators and ticks.</summary>
    public static LvcColor DefaultLineColor { get; set; } = new(220, 220, 220);

    /// <summary>
    /// Gets or sets the factory of the backend in use: it makes a paint of a color, a style and a
    /// stroke thickness.
    /// </summary>
    public static Func<LvcColor, PaintStyle, float, Paint>? PaintFactory { get; set; }

    /// <summary>Gets the color of the series with the given id.</summary>
    public static LvcColor GetSeriesColor(int seriesId) =>
        DefaultColors[((seriesId % DefaultColors.Length) + DefaultColors.Length) % DefaultColors.Length];

    /// <summary>
    /// Makes a themed paint through the backend's factory; null when no backend is registered.
    /// </summary>
    public static Paint? DefaultPaint(LvcColor color, PaintStyle style, float strokeThickness = 1f) =>
        PaintFactory?.Invoke(color, style, strokeThickness);

    /// <summary>
    /// Resolves a paint property: <see cref="Paint.Default"/> becomes a themed paint, anything else
    /// (null included) is kept.
    /// </summary>
    public static Paint? Resolve(Paint? paint, LvcColor color, PaintStyle style, float strokeThickness = 1f) =>
        ReferenceEquals(paint, Paint.Default) ? DefaultPaint(color, style, strokeThickness) : paint;
}
