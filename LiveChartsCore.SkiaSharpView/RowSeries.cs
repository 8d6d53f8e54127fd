using LiveChartsCore.Drawing;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;

namespace LiveChartsCore.SkiaSharpView;

/// <summary>
/// A row series drawn with SkiaSharp: horizontal bars (e.g. <see cref="RoundedRectangleGeometry"/>) and error bars of <see cref="LineGeometry"/>.
/// </summary>
/// <typeparam name="TModel">The type of the values.</typeparam>
/// <typeparam name="TVisual">The shape drawn for each point.</typeparam>
/// <typeparam name="TLabel">The data label (e.g. <see cref="LabelGeometry"/>).</typeparam>
public class RowSeries<TModel, TVisual, TLabel> : CoreRowSeries<TModel, TVisual, TLabel, LineGeometry>
    where TVisual : BoundedDrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
{
    /// <summary>Initializes a series with no values.</summary>
    public RowSeries() { }

    /// <summary>Rounds the corners of <see cref="RoundedRectangleGeometry"/> bars.</summary>
    protected override void SetCornerRadius(TVisual visual, float rx, float ry)
    {
        if (visual is RoundedRectangleGeometry rounded) rounded.BorderRadius = new LvcPoint(rx, ry);
    }
}
