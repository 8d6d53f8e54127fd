using LiveChartsCore.Drawing;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;

namespace LiveChartsCore.SkiaSharpView;

/// <summary>
/// A box series drawn with SkiaSharp (e.g. with <see cref="BoxGeometry"/>).
/// </summary>
/// <typeparam name="TModel">The type of the values.</typeparam>
/// <typeparam name="TVisual">The shape drawn for each point.</typeparam>
/// <typeparam name="TLabel">The data label (e.g. <see cref="LabelGeometry"/>).</typeparam>
public class BoxSeries<TModel, TVisual, TLabel> : CoreBoxSeries<TModel, TVisual, TLabel>
    where TVisual : BaseBoxGeometry, new()
    where TLabel : BaseLabelGeometry, new()
{
    /// <summary>Initializes a series with no values.</summary>
    public BoxSeries() { }
}
