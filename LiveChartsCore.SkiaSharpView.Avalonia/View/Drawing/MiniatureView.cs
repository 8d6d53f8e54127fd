using System.Linq;
using Avalonia;
using Avalonia.Controls;
using LiveChartsCore.Drawing;
using LiveChartsCore.Motion;
using LiveChartsCore.Painting;
using LiveChartsCore.SkiaSharpView.Drawing;

namespace LiveChartsCore.SkiaSharpView.Avalonia.Drawing;

/// <summary>
/// Draws a series' miniature (the geometry the legend shows for it) through Avalonia's Skia
/// renderer, with the miniature's own fill and stroke.
/// </summary>
public class MiniatureView : Control
{
    private readonly IDrawnElement _miniature;

    /// <summary>Initializes the view of a miniature of the given size and stroke thickness.</summary>
    public MiniatureView(IDrawnElement miniature, double shapeSize, double strokeThickness)
    {
        _miniature = miniature;
        // the miniature stands at (0, 0); its stroke needs room on every side
        _miniature.X = _miniature.Y = (float)strokeThickness;
        Width = Height = shapeSize + 2 * strokeThickness;
    }

    /// <inheritdoc/>
    public override void Render(global::Avalonia.Media.DrawingContext context) =>
        context.Custom(new SkiaDrawOperation(new Rect(Bounds.Size), skia =>
        {
            foreach (var paint in new[] { _miniature.Fill, _miniature.Stroke }.OfType<Paint>())
            {
                skia.SelectPaint(paint);
                skia.Draw(_miniature);
                skia.ClearPaintSelection(paint);
            }
        }));
}
