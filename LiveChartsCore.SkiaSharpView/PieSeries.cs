using LiveChartsCore.Drawing;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;

namespace LiveChartsCore.SkiaSharpView;

/// <summary>
/// A pie series drawn with SkiaSharp: its slices are <typeparamref name="TVisual"/>s and its legend
/// miniature a circle.
/// </summary>
/// <typeparam name="TModel">The type of the values.</typeparam>
/// <typeparam name="TVisual">The slice shape.</typeparam>
/// <typeparam name="TLabel">The data label.</typeparam>
public class PieSeries<TModel, TVisual, TLabel> : CorePieSeries<TModel, TVisual, TLabel, CircleGeometry>
    where TVisual : BaseDoughnutGeometry, new()
    where TLabel : BaseLabelGeometry, new()
{
    /// <summary>Initializes a pie series.</summary>
    public PieSeries() { }
}
