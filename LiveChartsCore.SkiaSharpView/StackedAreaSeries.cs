using LiveChartsCore.Drawing;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;

namespace LiveChartsCore.SkiaSharpView;

/// <summary>
/// A stacked area series drawn with SkiaSharp: cubic bezier lines and areas, a <typeparamref name="TVisual"/> at each point.
/// </summary>
/// <typeparam name="TModel">The type of the values.</typeparam>
/// <typeparam name="TVisual">The shape drawn for each point.</typeparam>
/// <typeparam name="TLabel">The data label (e.g. <see cref="LabelGeometry"/>).</typeparam>
public class StackedAreaSeries<TModel, TVisual, TLabel> : CoreStackedAreaSeries<TModel, TVisual, TLabel, CubicBezierAreaGeometry, LineGeometry>
    where TVisual : BoundedDrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
{
    /// <summary>Initializes a series with no values.</summary>
    public StackedAreaSeries() { }
}
