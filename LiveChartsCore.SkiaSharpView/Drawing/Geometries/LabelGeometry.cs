/*
 * Lays out and draws label text with SkiaSharp. Layout splits Text at newlines, drops a trailing
 * carriage return from each line, wraps each line at spaces through Wrap, and measures every piece
 * with the given paint; it returns the pieces and the box size including padding. Draw sets the
 * active paint's text size, moves the box from (X, Y) by the alignment factors, fills the
 * background, then draws each piece on its own baseline. Measure runs the same Layout with a
 * temporary paint of the same text size.
 */
using System;
using System.Collections.Generic;
using LiveChartsCore.Drawing;
using LiveChartsCore.SkiaSharpView.Painting;
using SkiaSharp;

namespace LiveChartsCore.SkiaSharpView.Drawing.Geometries;

/// <summary>
/// A text, split into lines at "\n" and wrapped at <see cref="BaseLabelGeometry.MaxWidth"/>, placed
/// around (X, Y) by its alignment, over an optional background box that includes the padding.
/// </summary>
public class LabelGeometry : BaseLabelGeometry
{
    /// <inheritdoc/>
    public override void Draw(DrawingContext context)
    {
        var ctx = (SkiaSharpDrawingContext)context;
        if (ctx.ActiveSkiaPaint is not { } paint) return;
        // Layout measures with this paint, so the text size has to be set before it runs.
        paint.TextSize = TextSize;

        var layout = Layout(paint);
        var p = Padding;
        // The box's left and top are X and Y moved back by a fraction of the box size, given by
        // the alignment factor.
        var left = X - layout.Size.Width * SkiaSharpDrawingContext.AlignFactor(HorizontalAlign);
        var top = Y - layout.Size.Height * SkiaSharpDrawingContext.AlignFactor(VerticalAlign);

        var background = Background;
        // The background box is skipped when its color is empty or fully transparent; when drawn,
        // it covers the padding too.
        if (!background.IsEmpty && background.A > 0)
        {
            using var bg = new SKPaint { Color = background.AsSKColor(), IsAntialias = true, Style = SKPaintStyle.Fill };
            ctx.Canvas.DrawRect(left, top, layout.Size.Width, layout.Size.Height, bg);
        }

        var metrics = paint.FontMetrics;
        var lineHeight = TextSize * LineHeight;
        var textWidth = layout.Size.Width - p.Left - p.Right;
        // Centres the font's ascent-to-descent height in the first line slot, then adds the
        // negative ascent to reach the baseline: TextSize 10, LineHeight 1.5, ascent -9, descent 3
        // gives (15 - 12) / 2 + 9 = 10.5 below top plus top padding.
        var baseline = top + p.Top + (lineHeight - (metrics.Descent - metrics.Ascent)) / 2f - metrics.Ascent;
        var align = SkiaSharpDrawingContext.AlignFactor(HorizontalAlign);
        for (var i = 0; i < layout.Lines.Count; i++)
        {
            var (text, width) = layout.Lines[i];
            // Each line is shifted inside the widest line's width by the same alignment factor, so
            // shorter lines align with the box.
            ctx.Canvas.DrawText(text, left + p.Left + (textWidth - width) * align, baseline + i * lineHeight, paint);
        }
    }

    /// <summary>Measures the label's box: the text lines plus the padding.</summary>
    public override LvcSize Measure()
    {
        using var paint = new SKPaint { TextSize = TextSize, Typeface = (Paint as SolidColorPaint)?.GetTypeface() };
        return Layout(paint).Size;
    }

    private (List<(string Text, float Width)> Lines, LvcSize Size) Layout(SKPaint paint)
    {
        var lines = new List<(string, float)>();
        var maxWidth = 0f;
        // A null text becomes one empty line, so the box still has one line's height plus padding.
        foreach (var raw in (Text ?? string.Empty).Split('\n'))
        {
            foreach (var line in Wrap(raw.TrimEnd('\r'), paint))
            {
                var w = paint.MeasureText(line);
                lines.Add((line, w));
                maxWidth = Math.Max(maxWidth, w);
            }
        }
        var p = Padding;
        // Two lines at TextSize 10 and LineHeight 1.5 give a height of 30 plus top and bottom
        // padding.
        return (lines, new LvcSize(maxWidth + p.Left + p.Right, lines.Count * TextSize * LineHeight + p.Top + p.Bottom));
    }

    // breaks a line at spaces so that each piece fits in MaxWidth; a word longer than it stays whole
    private IEnumerable<string> Wrap(string line, SKPaint paint)
    {
        // A MaxWidth of float.MaxValue means no limit, and a line that already fits is returned
        // without splitting.
        if (MaxWidth >= float.MaxValue || paint.MeasureText(line) <= MaxWidth)
        {
            yield return line;
            yield break;
        }

        var current = string.Empty;
        foreach (var word in line.Split(' '))
        {
            var candidate = current.Length == 0 ? word : current + " " + word;
            // The length check lets the first word of each piece in without measuring, so every
            // piece holds at least one word.
            if (current.Length > 0 && paint.MeasureText(candidate) > MaxWidth)
            {
                yield return current;
                current = word;
            }
            else
            {
                current = candidate;
            }
        }
        yield return current;
    }
}
