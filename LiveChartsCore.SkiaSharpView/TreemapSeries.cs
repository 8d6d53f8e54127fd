using LiveChartsCore.Drawing;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;

namespace LiveChartsCore.SkiaSharpView;

/// <summary>
/// A treemap series drawn with SkiaSharp: one <typeparamref name="TVisual"/> per node (rounded by
/// the corner radius when it is a rounded rectangle, colored per node when it has a color).
/// </summary>
/// <typeparam name="TModel">The type of the nodes.</typeparam>
/// <typeparam name="TVisual">The rectangle drawn for a node.</typeparam>
/// <typeparam name="TLabel">The label drawn for a node.</typeparam>
public class TreemapSeries<TModel, TVisual, TLabel> : CoreTreemapSeries<TModel, TVisual, TLabel>
    where TModel : class
    where TVisual : BoundedDrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
{
    /// <summary>Initializes a treemap series.</summary>
    public TreemapSeries() { }

    /// <inheritdoc/>
    protected override void SetCornerRadius(TVisual visual, float radius)
    {
        if (visual is RoundedRectangleGeometry rounded) rounded.BorderRadius = new LvcPoint(radius, radius);
    }
}
