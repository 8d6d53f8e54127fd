using LiveChartsCore.Drawing;
using LiveChartsCore.Painting;

namespace LiveChartsCore.Kernel;

/// <summary>Resolves paint properties left at <see cref="Paint.Default"/> to themed paints.</summary>
internal static class ThemedPaint
{
    /// <summary>
    /// Gets the paint to draw with: the value, or for <see cref="Paint.Default"/> a themed paint
    /// kept in <paramref name="theme"/>; a themed paint no longer used leaves the canvas.
    /// </summary>
    public static Paint? Resolve(Chart chart, Paint? value, ref Paint? theme, LvcColor color, PaintStyle style, float strokeThickness = 1f)
    {
        if (!ReferenceEquals(value, Paint.Default))
        {
            if (theme is not null) chart.Canvas.RemovePaintTask(theme);
            theme = null;
            return value;
        }
        if (theme is null)
        {
            theme = LiveCharts.DefaultPaint(color, style, strokeThickness);
            if (theme is not null)
            {
                theme.IsFill = style.HasFlag(PaintStyle.Fill);
                theme.IsStroke = style.HasFlag(PaintStyle.Stroke);
            }
        }
        return theme;
    }
}
