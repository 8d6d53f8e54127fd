using LiveChartsCore.Drawing;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;

namespace LiveChartsCore.SkiaSharpView;

/// <summary>
/// A scatter series drawn with SkiaSharp: a <typeparamref name="TVisual"/> at each point and error bars of <see cref="LineGeometry"/>.
/// </summary>
/// <typeparam name="TModel">The type of the values.</typeparam>
/// <typeparam name="TVisual">The shape drawn for each point.</typeparam>
/// <typeparam name="TLabel">The data label (e.g. <see cref="LabelGeometry"/>).</typeparam>
public class ScatterSeries<TModel, TVisual, TLabel> : CoreScatterSeries<TModel, TVisual, TLabel, LineGeometry>
    where TVisual : BoundedDrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
{
    /// <summary>Initializes a series with no values.</summary>
    public ScatterSeries() { }
}
