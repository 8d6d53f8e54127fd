using LiveChartsCore.Drawing;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;

namespace LiveChartsCore.SkiaSharpView;

/// <summary>
/// A line series drawn with SkiaSharp: a cubic bezier path and area, a <typeparamref name="TVisual"/>
/// at each point and error bars of <see cref="LineGeometry"/>.
/// </summary>
/// <typeparam name="TModel">The type of the values.</typeparam>
/// <typeparam name="TVisual">The shape drawn at each point (e.g. <see cref="CircleGeometry"/>).</typeparam>
/// <typeparam name="TLabel">The data label (e.g. <see cref="LabelGeometry"/>).</typeparam>
public class LineSeries<TModel, TVisual, TLabel> : CoreLineSeries<TModel, TVisual, TLabel, CubicBezierAreaGeometry, LineGeometry>
    where TVisual : BoundedDrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
{
    /// <summary>Initializes a line series with no values.</summary>
    public LineSeries() { }
}
