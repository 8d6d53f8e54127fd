using LiveChartsCore.Drawing;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;

namespace LiveChartsCore.SkiaSharpView;

/// <summary>
/// A polar line series drawn with SkiaSharp: its line and fill are cubic bezier paths.
/// </summary>
/// <typeparam name="TModel">The type of the values.</typeparam>
/// <typeparam name="TVisual">The shape drawn at each point.</typeparam>
/// <typeparam name="TLabel">The data label.</typeparam>
public class PolarLineSeries<TModel, TVisual, TLabel>
    : CorePolarLineSeries<TModel, TVisual, TLabel, CubicBezierAreaGeometry, LineGeometry>
    where TVisual : BoundedDrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
{
}
