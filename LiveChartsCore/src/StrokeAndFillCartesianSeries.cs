using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Painting;

namespace LiveChartsCore;

/// <summary>
/// A cartesian series drawn with a stroke and a fill; both default to the theme's paints of the
/// series color.
/// </summary>
public abstract class StrokeAndFillCartesianSeries<TModel, TVisual, TLabel> : CartesianSeries<TModel, TVisual, TLabel>, IStrokedAndFilled
    where TVisual : DrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
{
    private Paint? _stroke = Paint.Default;
    private Paint? _fill = Paint.Default;

    /// <summary>Initializes a series of the given kind.</summary>
    protected StrokeAndFillCartesianSeries(SeriesProperties properties) : base(properties) { }

    /// <summary>Gets or sets the stroke; null draws none.</summary>
    public Paint? Stroke { get => _stroke; set => SetPaintProperty(ref _stroke, value, PaintStyle.Stroke); }

    /// <summary>Gets or sets the fill; null draws none.</summary>
    public Paint? Fill { get => _fill; set => SetPaintProperty(ref _fill, value); }

    /// <summary>Resolves <see cref="Stroke"/>: the default is the series color at the given thickness.</summary>
    protected Paint? ResolveStroke(float thickness) => ResolvePaint(ref _stroke, SeriesColor, PaintStyle.Stroke, thickness);

    /// <summary>Resolves <see cref="Fill"/>: the default is the series color with the given alpha.</summary>
    protected Paint? ResolveFill(byte alpha)
    {
        var c = SeriesColor;
        return ResolvePaint(ref _fill, new LvcColor(c.R, c.G, c.B, alpha), PaintStyle.Fill);
    }

    /// <inheritdoc/>
    protected internal override Paint?[] GetPaintTasks() => [.. base.GetPaintTasks(), _stroke, _fill];
}
