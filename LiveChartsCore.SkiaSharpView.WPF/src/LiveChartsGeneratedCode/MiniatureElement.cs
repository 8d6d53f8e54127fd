using System.Linq;
using LiveChartsCore.Drawing;
using LiveChartsCore.Painting;
using LiveChartsCore.SkiaSharpView.Drawing;
using SkiaSharp;
using SkiaSharp.Views.Desktop;
using SkiaSharp.Views.WPF;

namespace LiveChartsGeneratedCode;

/// <summary>
/// Draws a series' miniature (the geometry the legend shows for it) with its own fill and stroke,
/// on a small <see cref="SKElement"/> that leaves room for the stroke around it.
/// </summary>
internal sealed class MiniatureElement : SKElement
{
    private readonly IDrawnElement _miniature;
    private readonly float _margin;

    /// <summary>Initializes the element of a miniature of the given size and stroke thickness.</summary>
    public MiniatureElement(IDrawnElement miniature, double shapeSize, double strokeThickness)
    {
        _miniature = miniature;
        _margin = (float)strokeThickness;
        Width = Height = shapeSize + 2 * strokeThickness;
    }

    /// <inheritdoc/>
    protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
    {
        base.OnPaintSurface(e);
        var context = new SkiaSharpDrawingContext(e.Info, e.Surface.Canvas, SKColors.Transparent);
        context.OnBeginDraw();
        e.Surface.Canvas.Scale((float)(e.Info.Width / ActualWidth), (float)(e.Info.Height / ActualHeight));
        e.Surface.Canvas.Translate(_margin, _margin); // the miniature stands at 0,0: its stroke gets room around it
        foreach (var paint in new[] { _miniature.Fill, _miniature.Stroke }.OfType<Paint>())
        {
            context.SelectPaint(paint);
            context.Draw(_miniature);
            context.ClearPaintSelection(paint);
        }
    }
}
