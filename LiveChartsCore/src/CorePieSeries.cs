using System;
using System.Collections.Generic;
using System.Linq;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.Painting;

namespace LiveChartsCore;

/// <summary>
/// A pie series: one ring sector (<typeparamref name="TVisual"/>) per value, laid out by the
/// <see cref="PieChartEngine"/> around the chart's centre, between <see cref="InnerRadius"/> and the
/// chart's radius, pushed out by <see cref="Pushout"/> (and <see cref="HoverPushout"/> while the
/// pointer is over it).
/// </summary>
/// <typeparam name="TModel">The type of the values.</typeparam>
/// <typeparam name="TVisual">The slice shape.</typeparam>
/// <typeparam name="TLabel">The data label.</typeparam>
/// <typeparam name="TMiniatureGeometry">The shape the legend draws for the series.</typeparam>
public abstract class CorePieSeries<TModel, TVisual, TLabel, TMiniatureGeometry>
    : Series<TModel, TVisual, TLabel>, IPieSeries, IStrokedAndFilled
    where TVisual : BaseDoughnutGeometry, new()
    where TLabel : BaseLabelGeometry, new()
    where TMiniatureGeometry : BoundedDrawnGeometry, new()
{
    private Paint? _stroke;
    private Paint? _fill = Paint.Default;
    private double _pushout;
    private double _innerRadius;
    private double _outerRadiusOffset;
    private double _hoverPushout = 5;
    private double _relativeInnerRadius;
    private double _relativeOuterRadius;
    private double _maxRadialColumnWidth = double.MaxValue;
    private RadialAlignment _radialAlign = RadialAlignment.Outer;
    private double _cornerRadius;
    private bool _invertedCornerRadius;
    private bool _isFillSeries;
    private bool _isRelativeToMinValue;
    private PolarLabelsPosition _dataLabelsPosition = PolarLabelsPosition.Middle;
    private Func<ChartPoint<TModel, TVisual, TLabel>, string>? _toolTipLabelFormatter;

    /// <summary>Initializes a pie series.</summary>
    protected CorePieSeries() : base(SeriesProperties.PieSeries | SeriesProperties.Stacked | SeriesProperties.Solid) { }

    /// <summary>Gets or sets the outline of the slices; null draws none.</summary>
    public Paint? Stroke { get => _stroke; set => SetPaintProperty(ref _stroke, value, PaintStyle.Stroke); }

    /// <summary>Gets or sets the fill of the slices (default: the series' theme color); null draws none.</summary>
    public Paint? Fill { get => _fill; set => SetPaintProperty(ref _fill, value); }

    /// <summary>Gets or sets how far, in pixels, the slices are moved out from the centre.</summary>
    public double Pushout { get => _pushout; set => SetProperty(ref _pushout, value); }

    /// <summary>Gets or sets the radius of the hole, in pixels.</summary>
    public double InnerRadius { get => _innerRadius; set => SetProperty(ref _innerRadius, value); }

    /// <summary>Gets or sets how far inside the chart's radius, in pixels, the slices end.</summary>
    public double OuterRadiusOffset { get => _outerRadiusOffset; set => SetProperty(ref _outerRadiusOffset, value); }

    /// <summary>Gets or sets how far, in pixels, a slice moves out while the pointer is over it.</summary>
    public double HoverPushout { get => _hoverPushout; set => SetProperty(ref _hoverPushout, value); }

    /// <summary>Gets or sets pixels added to the inner radius.</summary>
    public double RelativeInnerRadius { get => _relativeInnerRadius; set => SetProperty(ref _relativeInnerRadius, value); }

    /// <summary>Gets or sets pixels taken off the outer radius.</summary>
    public double RelativeOuterRadius { get => _relativeOuterRadius; set => SetProperty(ref _relativeOuterRadius, value); }

    /// <summary>Gets or sets the widest, in pixels, the ring of the slices grows.</summary>
    public double MaxRadialColumnWidth { get => _maxRadialColumnWidth; set => SetProperty(ref _maxRadialColumnWidth, value); }

    /// <summary>Gets or sets where a ring narrowed by <see cref="MaxRadialColumnWidth"/> stands in its room.</summary>
    public RadialAlignment RadialAlign { get => _radialAlign; set => SetProperty(ref _radialAlign, value); }

    /// <summary>Gets or sets the radius, in pixels, of the slices' rounded corners.</summary>
    public double CornerRadius { get => _cornerRadius; set => SetProperty(ref _cornerRadius, value); }

    /// <summary>Gets or sets whether the corners curve outwards (the slice flares past its edges) instead of being rounded inside it.</summary>
    public bool InvertedCornerRadius { get => _invertedCornerRadius; set => SetProperty(ref _invertedCornerRadius, value); }

    /// <summary>
    /// Gets or sets whether the series is the background of a gauge: it does not stack with the
    /// others, each of its slices spans the chart's whole angle and it is drawn under them.
    /// </summary>
    public bool IsFillSeries { get => _isFillSeries; set => SetProperty(ref _isFillSeries, value); }

    /// <summary>Gets or sets whether the angles start at the chart's min value instead of zero.</summary>
    public bool IsRelativeToMinValue { get => _isRelativeToMinValue; set => SetProperty(ref _isRelativeToMinValue, value); }

    /// <summary>Gets or sets where the data labels stand relative to their slice.</summary>
    public PolarLabelsPosition DataLabelsPosition { get => _dataLabelsPosition; set => SetProperty(ref _dataLabelsPosition, value); }

    /// <summary>Gets or sets the tooltip text of a point; null shows its value.</summary>
    public Func<ChartPoint<TModel, TVisual, TLabel>, string>? ToolTipLabelFormatter
    {
        get => _toolTipLabelFormatter;
        set => SetProperty(ref _toolTipLabelFormatter, value);
    }

    Func<ChartPoint, string>? IPieSeries.TooltipLabelFormatter
    {
        get => _toolTipLabelFormatter is null ? null
            : _toolTipLabelFormatter is Func<ChartPoint, string> untyped ? untyped
            : p => _toolTipLabelFormatter(ConvertToTypedChartPoint(p));
        set => ToolTipLabelFormatter = value;
    }

    /// <summary>Gets the range of the values (primary) and of the indexes (secondary).</summary>
    public DimensionalBounds GetBounds(Chart chart)
    {
        var bounds = new DimensionalBounds();
        foreach (var point in Fetch(chart))
        {
            if (point.IsEmpty) continue;
            bounds.PrimaryBounds.AppendValue(point.PrimaryValue);
            bounds.SecondaryBounds.AppendValue(point.Index);
        }
        return bounds;
    }

    /// <summary>
    /// Lays out a slice for each value on a <see cref="PieChartEngine"/>: its angles from the
    /// engine's stacking, its radii from the series' radius settings, its data label at
    /// <see cref="DataLabelsPosition"/> and a hover area over it.
    /// </summary>
    public override void Invalidate(Chart chart)
    {
        if (chart is not PieChartEngine pie) return;

        var zIndex = IsFillSeries ? ZIndex - 0.5 : ZIndex;
        var fill = ResolvePaint(ref _fill, IsFillSeries ? LiveCharts.DefaultLineColor : SeriesColor, PaintStyle.Fill);
        var stroke = ResolvePaint(ref _stroke, SeriesColor, PaintStyle.Stroke);
        var labelsPaint = ShowDataLabels ? ResolveDataLabelsPaint() : null;
        RegisterPaint(chart, fill, zIndex, LvcRectangle.Empty);
        RegisterPaint(chart, stroke, zIndex + 0.1, LvcRectangle.Empty);
        RegisterPaint(chart, labelsPaint, ZIndex + 0.4, LvcRectangle.Empty);

        var (inner, outer) = GetRadii(pie.Radius);
        var center = pie.Center;
        var hovered = new HashSet<ChartPoint>(chart.HoveredPoints);
        var drawn = new HashSet<ChartPoint>();

        foreach (var point in Fetch(chart))
        {
            double start, end;
            if (IsFillSeries)
            {
                start = 0;
                end = point.IsEmpty ? 0 : pie.MaxAngle;
            }
            else
            {
                var stack = pie.GetStackedValue(this, point.Index);
                point.StackedValue = stack;
                start = pie.GetAngle(stack.Start, IsRelativeToMinValue);
                end = pie.GetAngle(stack.End, IsRelativeToMinValue);
            }
            var startAngle = (float)(pie.InitialRotation + start);
            var sweep = (float)(end - start);
            var pushout = (float)(hovered.Contains(point) ? HoverPushout : Pushout);

            var created = false;
            if (point.Context.Visual is not TVisual visual)
            {
                visual = new TVisual
                {
                    CenterX = center.X, CenterY = center.Y,
                    X = center.X - outer, Y = center.Y - outer, Width = outer * 2, Height = outer * 2,
                    InnerRadius = inner,
                    StartAngle = (float)pie.InitialRotation, SweepAngle = 0,
                };
                SetAnimation(chart, visual);
                visual.CompleteTransition();
                point.Context.Visual = visual;
                created = true;
            }
            SetAnimation(chart, visual);
            visual.CenterX = center.X;
            visual.CenterY = center.Y;
            visual.X = center.X - outer;
            visual.Y = center.Y - outer;
            visual.Width = outer * 2;
            visual.Height = outer * 2;
            visual.InnerRadius = inner;
            visual.StartAngle = startAngle;
            visual.SweepAngle = sweep;
            visual.PushOut = pushout;
            visual.CornerRadius = (float)CornerRadius;
            visual.InvertedCornerRadius = InvertedCornerRadius;
            visual.Opacity = 1;
            visual.RemoveOnCompleted = false;
            AddToPaint(chart, fill, visual);
            AddToPaint(chart, stroke, visual);

            var middle = (startAngle + sweep / 2f) * Math.PI / 180;
            var offset = new LvcPoint((float)(Math.Cos(middle) * pushout), (float)(Math.Sin(middle) * pushout));
            point.Context.HoverArea = sweep <= 0
                ? null
                : (point.Context.HoverArea as SemicircleHoverArea ?? new SemicircleHoverArea()).SetDimensions(
                    center.X + offset.X, center.Y + offset.Y, startAngle, startAngle + sweep, inner, outer);

            UpdateDataLabel(chart, point, labelsPaint, center.X, center.Y,
                s => GetLabelPosition(center, offset, startAngle, sweep, inner, outer, s), startsAtTextSize: false);
            OnPointMeasured(point, created);
            _ = drawn.Add(point);
        }

        RemoveStalePoints(chart, drawn);
    }

    /// <summary>Moves the slice out by <see cref="HoverPushout"/>, puts it in the hover state and raises the hover event.</summary>
    public override void OnPointerEnter(ChartPoint point)
    {
        if (point.Context.Visual is TVisual visual) visual.PushOut = (float)HoverPushout;
        base.OnPointerEnter(point);
    }

    /// <summary>Moves the slice back to <see cref="Pushout"/>, takes it out of the hover state and raises the hover-lost event.</summary>
    public override void OnPointerLeft(ChartPoint point)
    {
        if (point.Context.Visual is TVisual visual) visual.PushOut = (float)Pushout;
        base.OnPointerLeft(point);
    }

    /// <summary>Gets the tooltip text of a point: the formatter's, or the point's value.</summary>
    public override string? GetPrimaryToolTipText(ChartPoint point) =>
        ToolTipLabelFormatter is null ? FormatValue(point.PrimaryValue) : ToolTipLabelFormatter(ConvertToTypedChartPoint(point));

    /// <summary>Gets null: a slice has no second tooltip text.</summary>
    public override string? GetSecondaryToolTipText(ChartPoint point) => null;

    /// <summary>Gets a <typeparamref name="TMiniatureGeometry"/> of <see cref="Series{TModel, TVisual, TLabel}.MiniatureShapeSize"/> filled and outlined like the slices.</summary>
    public override IDrawnElement GetMiniatureGeometry(ChartPoint? point)
    {
        var fill = ResolvePaint(ref _fill, IsFillSeries ? LiveCharts.DefaultLineColor : SeriesColor, PaintStyle.Fill)?.CloneTask();
        var stroke = ResolvePaint(ref _stroke, SeriesColor, PaintStyle.Stroke)?.CloneTask();
        if (fill is not null) { fill.IsFill = true; fill.IsStroke = false; }
        if (stroke is not null) { stroke.IsStroke = true; stroke.IsFill = false; stroke.StrokeThickness = (float)MiniatureStrokeThickness; }
        var size = (float)MiniatureShapeSize;
        return new TMiniatureGeometry { Fill = fill, Stroke = stroke, Width = size, Height = size };
    }

    /// <summary>Closes the removed slice to no sweep at its start while it fades away.</summary>
    protected override void SoftDeletePoint(ChartPoint point, Chart chart)
    {
        if (point.Context.Visual is TVisual visual) visual.SweepAngle = 0;
        base.SoftDeletePoint(point, chart);
    }

    /// <inheritdoc/>
    protected override Paint? GetMiniatureFill() => Fill;

    /// <inheritdoc/>
    protected override Paint? GetMiniatureStroke() => Stroke;

    /// <inheritdoc/>
    protected internal override Paint?[] GetPaintTasks() => [.. base.GetPaintTasks(), _stroke, _fill];

    /// <summary>
    /// Gets the inner and outer radius of the slices in a pie of the given radius: the outer one
    /// is the pie's less <see cref="OuterRadiusOffset"/> and <see cref="RelativeOuterRadius"/>, the
    /// inner one <see cref="InnerRadius"/> plus <see cref="RelativeInnerRadius"/>; a ring wider than
    /// <see cref="MaxRadialColumnWidth"/> narrows towards <see cref="RadialAlign"/>.
    /// </summary>
    protected (float Inner, float Outer) GetRadii(float pieRadius)
    {
        var outer = Math.Max(0, pieRadius - OuterRadiusOffset - RelativeOuterRadius);
        var inner = Math.Clamp(InnerRadius + RelativeInnerRadius, 0, outer);
        var width = Math.Max(0, MaxRadialColumnWidth);
        if (outer - inner > width)
        {
            switch (RadialAlign)
            {
                case RadialAlignment.Outer: inner = outer - width; break;
                case RadialAlignment.Inner: outer = inner + width; break;
                default:
                    var middle = (inner + outer) / 2;
                    inner = middle - width / 2;
                    outer = middle + width / 2;
                    break;
            }
        }
        return ((float)inner, (float)outer);
    }

    private LvcPoint GetLabelPosition(
        LvcPoint center, LvcPoint offset, float startAngle, float sweep, float inner, float outer, LvcSize labelSize)
    {
        double angle, radius;
        var middleRadius = (inner + outer) / 2d;
        switch (DataLabelsPosition)
        {
            case PolarLabelsPosition.ChartCenter:
                return center;
            case PolarLabelsPosition.Outer:
                angle = startAngle + sweep / 2d;
                radius = outer + Math.Max(labelSize.Width, labelSize.Height) / 2d;
                break;
            case PolarLabelsPosition.Start:
                angle = startAngle;
                radius = middleRadius;
                break;
            case PolarLabelsPosition.End:
                angle = startAngle + sweep;
                radius = middleRadius;
                break;
            default:
                angle = startAngle + sweep / 2d;
                radius = middleRadius;
                break;
        }
        var a = angle * Math.PI / 180;
        return new LvcPoint(
            center.X + offset.X + (float)(Math.Cos(a) * radius),
            center.Y + offset.Y + (float)(Math.Sin(a) * radius));
    }
}
