using LiveChartsCore.Drawing;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;

namespace LiveChartsCore.SkiaSharpView;

/// <summary>
/// A sankey series drawn with SkiaSharp: node bars of <typeparamref name="TVisual"/> (rounded by
/// the node corner radius when they are rounded rectangles), <see cref="SankeyLinkGeometry"/>
/// ribbons, and in the circular layout <see cref="SankeyArcSegmentGeometry"/> nodes joined by
/// <see cref="SankeyChordRibbonGeometry"/> chords.
/// </summary>
/// <typeparam name="TModel">The type of the nodes.</typeparam>
/// <typeparam name="TVisual">The bar drawn for a node in the column layout.</typeparam>
/// <typeparam name="TLabel">The label drawn for a node.</typeparam>
public class SankeySeries<TModel, TVisual, TLabel> : CoreSankeySeries<TModel, TVisual, TLabel>
    where TModel : class
    where TVisual : BoundedDrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
{
    /// <summary>Initializes a sankey series.</summary>
    public SankeySeries() { }

    /// <inheritdoc/>
    protected override BaseSankeyArcSegmentGeometry CreateArcSegment() => new SankeyArcSegmentGeometry();

    /// <inheritdoc/>
    protected override BaseSankeyChordRibbonGeometry CreateChordRibbon() => new SankeyChordRibbonGeometry();

    /// <inheritdoc/>
    protected override BaseSankeyLinkGeometry CreateLinkRibbon() => new SankeyLinkGeometry();

    /// <inheritdoc/>
    protected override void SetNodeCornerRadius(TVisual visual, float radius)
    {
        if (visual is RoundedRectangleGeometry rounded) rounded.BorderRadius = new LvcPoint(radius, radius);
    }
}
