using LiveChartsCore.Drawing;
using LiveChartsCore.Painting;
using LiveChartsCore.SkiaSharpView.Drawing;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.VisualElements;

namespace LiveChartsCore.SkiaSharpView.VisualElements;

/// <summary>
/// A text placed on a chart: a <see cref="LabelGeometry"/> drawn with its own
/// <see cref="DrawnGeometry.Paint"/> (the theme's text color when it has none) at its X and Y.
/// </summary>
public class DrawnLabelVisual : Visual
{
    private Paint? _defaultPaint;

    /// <summary>Initializes a visual with an empty label whose top-left corner stands at its X and Y.</summary>
    public DrawnLabelVisual() : this(new LabelGeometry { HorizontalAlign = Align.Start, VerticalAlign = Align.Start }) { }

    /// <summary>Initializes a visual that draws the given label.</summary>
    public DrawnLabelVisual(LabelGeometry label) => Label = label;

    /// <summary>Gets the label the visual draws.</summary>
    public LabelGeometry Label { get; }

    /// <inheritdoc/>
    public override IDrawnElement? DrawnElement => Label;

    /// <inheritdoc/>
    protected override Paint? GetDrawingPaint() =>
        Label.Paint ?? (_defaultPaint ??= LiveCharts.DefaultPaint(LiveCharts.DefaultTextColor, PaintStyle.Fill));

    /// <summary>Gets the label's box: its measured size placed around X and Y by its alignment.</summary>
    protected override LvcRectangle GetBounds(LvcPoint location, LvcSize size) =>
        new(new LvcPoint(
            location.X - size.Width * SkiaSharpDrawingContext.AlignFactor(Label.HorizontalAlign),
            location.Y - size.Height * SkiaSharpDrawingContext.AlignFactor(Label.VerticalAlign)), size);
}
