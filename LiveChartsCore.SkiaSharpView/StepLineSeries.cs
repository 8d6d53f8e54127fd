using LiveChartsCore.Drawing;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;

namespace LiveChartsCore.SkiaSharpView;

/// <summary>
/// A step line series drawn with SkiaSharp: a <see cref="StepLineAreaGeometry"/> line and area and a <typeparamref name="TVisual"/> at each point.
/// </summary>
/// <typeparam name="TModel">The type of the values.</typeparam>
/// <typeparam name="TVisual">The shape drawn for each point.</typeparam>
/// <typeparam name="TLabel">The data label (e.g. <see cref="LabelGeometry"/>).</typeparam>
public class StepLineSeries<TModel, TVisual, TLabel> : CoreStepLineSeries<TModel, TVisual, TLabel, StepLineAreaGeometry>
    where TVisual : BoundedDrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
{
    /// <summary>Initializes a series with no values.</summary>
    public StepLineSeries() { }
}
