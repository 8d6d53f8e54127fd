using LiveChartsCore.Drawing;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;

namespace LiveChartsCore.SkiaSharpView;

/// <summary>
/// A stacked step area series drawn with SkiaSharp over <see cref="StepLineAreaGeometry"/> paths.
/// </summary>
/// <typeparam name="TModel">The type of the values.</typeparam>
/// <typeparam name="TVisual">The shape drawn for each point.</typeparam>
/// <typeparam name="TLabel">The data label (e.g. <see cref="LabelGeometry"/>).</typeparam>
public class StackedStepAreaSeries<TModel, TVisual, TLabel> : CoreStackedStepAreaSeries<TModel, TVisual, TLabel, StepLineAreaGeometry>
    where TVisual : BoundedDrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
{
    /// <summary>Initializes a series with no values.</summary>
    public StackedStepAreaSeries() { }
}
