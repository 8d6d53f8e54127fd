using LiveChartsCore.Drawing;
using LiveChartsCore.Painting;
using LiveChartsCore.SkiaSharpView.Painting;
using SkiaSharp;

namespace LiveChartsCore.SkiaSharpView;

/// <summary>
/// Registers the SkiaSharp backend and converts colors between the core and SkiaSharp.
/// </summary>
public static class LiveChartsSkiaSharp
{
    /// <summary>
    /// Makes SkiaSharp the backend: themed paints become <see cref="SolidColorPaint"/>s. Calling it
    /// again changes nothing.
    /// </summary>
    public static void Initialize() => LiveCharts.PaintFactory ??= CreatePaint;

    /// <summary>Converts a core color to a SkiaSharp color; empty becomes transparent.</summary>
    public static SKColor AsSKColor(this LvcColor color) =>
        color.IsEmpty ? SKColors.Transparent : new SKColor(color.R, color.G, color.B, color.A);

    /// <summary>Converts a SkiaSharp color to a core color.</summary>
    public static LvcColor AsLvcColor(this SKColor color) => new(color.Red, color.Green, color.Blue, color.Alpha);

    /// <summary>Converts a core rectangle to a SkiaSharp rectangle.</summary>
    internal static SKRect AsSKRect(this LvcRectangle r) => new(r.X, r.Y, r.X + r.Width, r.Y + r.Height);

    private static Paint CreatePaint(LvcColor color, PaintStyle style, float strokeThickness) =>
        new SolidColorPaint(color.AsSKColor(), strokeThickness)
        {
            IsStroke = style.HasFlag(PaintStyle.Stroke),
            IsFill = style.HasFlag(PaintStyle.Fill)
        };
}
