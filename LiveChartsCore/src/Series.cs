using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Events;
using LiveChartsCore.Kernel.Providers;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.Painting;
using LiveChartsCore.VisualStates;

namespace LiveChartsCore;

/// <summary>
/// The base of every series: its values and how they become points, the shapes drawn for them on
/// each chart, its paints, data labels, pointer events and visual states.
/// </summary>
/// <typeparam name="TModel">The type of the values.</typeparam>
/// <typeparam name="TVisual">The shape drawn for each point.</typeparam>
/// <typeparam name="TLabel">The data label drawn for each point.</typeparam>
public abstract class Series<TModel, TVisual, TLabel> : ChartElement, ISeries, IInternalSeries
    where TVisual : DrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
{
    /// <summary>The name of the visual state a point takes while the pointer is over it.</summary>
    public const string HoverState = "Hover";

    private readonly Dictionary<IChartView, HashSet<ChartPoint>> _drawnPoints = [];
    private readonly ValuesObserver _observer;
    private IEnumerable? _values;
    private string? _name;
    private double _pivot;
    private Func<TModel, int, Coordinate>? _mapping;
    private string? _geometrySvg;
    private int _zIndex;
    private Func<ChartPoint<TModel, TVisual, TLabel>, string>? _dataLabelsFormatter;
    private bool _isHoverable = true;
    private bool _isVisibleAtLegend = true;
    private LvcPoint _dataPadding = new(0.5f, 0.5f);
    private TimeSpan? _animationsSpeed;
    private Func<float, float>? _easingFunction;
    private double _miniatureShapeSize = 12;
    private double _miniatureStrokeThickness = 2;
    private bool _showDataLabels;
    private Paint? _dataLabelsPaint = Paint.Default;
    private double _dataLabelsSize = 16;
    private double _dataLabelsRotation;
    private Padding _dataLabelsPadding = new(6, 8);
    private double _dataLabelsMaxWidth = float.MaxValue;

    /// <summary>Initializes a series of the given kind.</summary>
    protected Series(SeriesProperties properties)
    {
        SeriesProperties = properties;
        _observer = new ValuesObserver(() => OnPropertyChanged(nameof(Values)));
    }

    /// <summary>Gets or sets what kind of series it is.</summary>
    public SeriesProperties SeriesProperties { get; set; }

    /// <summary>Gets or sets the id the chart gives the series; it picks the theme color.</summary>
    public int SeriesId { get; set; } = -1;

    /// <summary>Gets or sets the name of the series.</summary>
    public string? Name { get => _name; set => SetProperty(ref _name, value); }

    /// <summary>
    /// Gets or sets the data. An observable collection, and items that tell of their changes,
    /// update the chart when they change.
    /// </summary>
    public IEnumerable? Values
    {
        get => _values;
        set
        {
            if (ReferenceEquals(_values, value)) return;
            _values = value;
            _observer.Observe(value);
            OnPropertyChanged();
        }
    }

    /// <summary>Gets or sets the value the shapes grow from (the base of areas and bars).</summary>
    public double Pivot { get => _pivot; set => SetProperty(ref _pivot, value); }

    /// <summary>Gets or sets how a model at an index becomes a coordinate; null maps by the model's type.</summary>
    public Func<TModel, int, Coordinate>? Mapping { get => _mapping; set => SetProperty(ref _mapping, value); }

    /// <summary>Gets or sets an SVG path the point shapes draw, for shapes that read one.</summary>
    public string? GeometrySvg { get => _geometrySvg; set => SetProperty(ref _geometrySvg, value); }

    /// <summary>Gets or sets the drawing order of the series: higher is drawn over lower.</summary>
    public int ZIndex { get => _zIndex; set => SetProperty(ref _zIndex, value); }

    /// <summary>Gets or sets the text of a point's data label; null shows the point's value.</summary>
    public Func<ChartPoint<TModel, TVisual, TLabel>, string>? DataLabelsFormatter
    {
        get => _dataLabelsFormatter;
        set => SetProperty(ref _dataLabelsFormatter, value);
    }

    /// <summary>Gets or sets whether the pointer finds the series' points.</summary>
    public bool IsHoverable { get => _isHoverable; set => SetProperty(ref _isHoverable, value); }

    /// <summary>Gets or sets whether the legend lists the series.</summary>
    public bool IsVisibleAtLegend { get => _isVisibleAtLegend; set => SetProperty(ref _isVisibleAtLegend, value); }

    /// <summary>Gets or sets the room left around the data, in chart values, on X and Y.</summary>
    public LvcPoint DataPadding { get => _dataPadding; set => SetProperty(ref _dataPadding, value); }

    /// <summary>Gets or sets how long the series' changes animate; null uses the chart's.</summary>
    public TimeSpan? AnimationsSpeed { get => _animationsSpeed; set => SetProperty(ref _animationsSpeed, value); }

    /// <summary>Gets or sets the easing of the series' animations; null uses the chart's.</summary>
    public Func<float, float>? EasingFunction { get => _easingFunction; set => SetProperty(ref _easingFunction, value); }

    /// <summary>Gets or sets the size of the legend's miniature.</summary>
    public double MiniatureShapeSize { get => _miniatureShapeSize; set => SetProperty(ref _miniatureShapeSize, value); }

    /// <summary>Gets or sets the stroke width of the legend's miniature.</summary>
    public double MiniatureStrokeThickness { get => _miniatureStrokeThickness; set => SetProperty(ref _miniatureStrokeThickness, value); }

    /// <summary>Gets or sets whether a data label is drawn for each point.</summary>
    public bool ShowDataLabels { get => _showDataLabels; set => SetProperty(ref _showDataLabels, value); }

    /// <summary>Gets or sets the paint of the data labels; null draws none.</summary>
    public Paint? DataLabelsPaint { get => _dataLabelsPaint; set => SetPaintProperty(ref _dataLabelsPaint, value); }

    /// <summary>Gets or sets the text size of the data labels.</summary>
    public double DataLabelsSize { get => _dataLabelsSize; set => SetProperty(ref _dataLabelsSize, value); }

    /// <summary>Gets or sets the rotation of the data labels, in degrees.</summary>
    public double DataLabelsRotation { get => _dataLabelsRotation; set => SetProperty(ref _dataLabelsRotation, value); }

    /// <summary>Gets or sets the space around a data label's text.</summary>
    public Padding DataLabelsPadding { get => _dataLabelsPadding; set => SetProperty(ref _dataLabelsPadding, value); }

    /// <summary>Gets or sets the width past which a data label wraps.</summary>
    public double DataLabelsMaxWidth { get => _dataLabelsMaxWidth; set => SetProperty(ref _dataLabelsMaxWidth, value); }

    /// <summary>Gets the factory that turns the values into points.</summary>
    public DataFactory<TModel> DataFactory { get; } = new();

    /// <summary>Gets the visual states the points take, by name; "Hover" applies while the pointer is over a point.</summary>
    public VisualStatesDictionary VisualStates { get; } = [];

    /// <summary>Gets whether a press looks for the closest point rather than the points under the pointer.</summary>
    public virtual bool RequiresFindClosestOnPointerDown => false;

    /// <summary>Raised for each point when the series has laid it out.</summary>
    public event Action<ChartPoint<TModel, TVisual, TLabel>>? PointMeasured;

    /// <summary>Raised for each point when its shape is created.</summary>
    public event Action<ChartPoint<TModel, TVisual, TLabel>>? PointCreated;

    /// <summary>Raised when a press lands on points of the series, with every point found.</summary>
    public event ChartPointsHandler<TModel, TVisual, TLabel>? DataPointerDown;

    /// <summary>Raised when the pointer enters a point.</summary>
    public event ChartPointHandler<TModel, TVisual, TLabel>? ChartPointPointerHover;

    /// <summary>Raised when the pointer leaves a point.</summary>
    public event ChartPointHandler<TModel, TVisual, TLabel>? ChartPointPointerHoverLost;

    /// <summary>Raised when a press lands on points of the series, with the closest point.</summary>
    public event ChartPointHandler<TModel, TVisual, TLabel>? ChartPointPointerDown;

    Func<ChartPoint, string>? ISeries.DataLabelsFormatter
    {
        get => _dataLabelsFormatter is null ? null
            : _dataLabelsFormatter is Func<ChartPoint, string> untyped ? untyped
            : p => _dataLabelsFormatter(ConvertToTypedChartPoint(p));
        set => DataLabelsFormatter = value;
    }

    /// <inheritdoc/>
    public virtual IEnumerable<ChartPoint> Fetch(Chart chart) => DataFactory.Fetch(this, chart, Mapping);

    /// <summary>
    /// Finds, among the points drawn on the chart, those whose hover area the pointer is over, as the strategy compares; the
    /// "take closest" strategies keep only the series' closest point. A press on a series that
    /// <see cref="RequiresFindClosestOnPointerDown"/> finds its closest point.
    /// </summary>
    public virtual IEnumerable<ChartPoint> FindHitPoints(Chart chart, LvcPoint pointerPosition, FindingStrategy strategy, FindPointFor findPointFor)
    {
        var candidates = GetDrawnPoints(chart.View)
            .Where(p => !p.IsEmpty && p.Context.HoverArea is not null)
            .OrderBy(p => p.Index)
            .ToArray();
        if (findPointFor == FindPointFor.PointerDownEvent && RequiresFindClosestOnPointerDown)
            return TakeClosest(candidates, pointerPosition, strategy);

        var hits = candidates.Where(p => p.Context.HoverArea!.IsPointerOver(pointerPosition, strategy)).ToArray();
        return strategy is FindingStrategy.CompareAllTakeClosest or FindingStrategy.CompareOnlyXTakeClosest
            or FindingStrategy.CompareOnlyYTakeClosest or FindingStrategy.ExactMatchTakeClosest
            ? TakeClosest(hits, pointerPosition, strategy)
            : hits;
    }

    /// <summary>Puts the point's shape in the "Hover" state and raises <see cref="ChartPointPointerHover"/>.</summary>
    public virtual void OnPointerEnter(ChartPoint point)
    {
        if (point.Context.Visual is Animatable visual) VisualStates.ApplyState(HoverState, visual);
        ChartPointPointerHover?.Invoke(point.Context.Chart, ConvertToTypedChartPoint(point));
    }

    /// <summary>Takes the point's shape out of the "Hover" state and raises <see cref="ChartPointPointerHoverLost"/>.</summary>
    public virtual void OnPointerLeft(ChartPoint point)
    {
        if (point.Context.Visual is Animatable visual) VisualStates.ClearState(HoverState, visual);
        ChartPointPointerHoverLost?.Invoke(point.Context.Chart, ConvertToTypedChartPoint(point));
    }

    /// <summary>
    /// Raises <see cref="DataPointerDown"/> with the points pressed and <see cref="ChartPointPointerDown"/>
    /// with the one closest to the pointer.
    /// </summary>
    public virtual void OnDataPointerDown(IChartView chart, IEnumerable<ChartPoint> points, LvcPoint pointer)
    {
        var all = points.ToArray();
        DataPointerDown?.Invoke(chart, all.Select(ConvertToTypedChartPoint).ToArray());
        var closest = TakeClosest(all, pointer, FindingStrategy.CompareAll).FirstOrDefault();
        if (closest is not null) ChartPointPointerDown?.Invoke(chart, ConvertToTypedChartPoint(closest));
    }

    /// <summary>Gets a typed view of a point (it shares the point's context).</summary>
    public ChartPoint<TModel, TVisual, TLabel> ConvertToTypedChartPoint(ChartPoint point) =>
        point as ChartPoint<TModel, TVisual, TLabel> ?? new ChartPoint<TModel, TVisual, TLabel>(point);

    /// <summary>Gets the text of a point's data label: the formatter's, or the point's value.</summary>
    public virtual string? GetDataLabelText(ChartPoint point) =>
        DataLabelsFormatter is null ? FormatValue(point.Coordinate.PrimaryValue) : DataLabelsFormatter(ConvertToTypedChartPoint(point));

    /// <summary>Gets the main tooltip text of a point (its value).</summary>
    public virtual string? GetPrimaryToolTipText(ChartPoint point) => FormatValue(point.Coordinate.PrimaryValue);

    /// <summary>Gets the second tooltip text of a point (its secondary value).</summary>
    public virtual string? GetSecondaryToolTipText(ChartPoint point) => FormatValue(point.Coordinate.SecondaryValue);

    /// <summary>Gets the stack group of the series (the series whose values add up together); 0 when it does not stack.</summary>
    public virtual int GetStackGroup() => 0;

    /// <summary>
    /// Gets a shape the legend draws for the series: a <typeparamref name="TVisual"/> of
    /// <see cref="MiniatureShapeSize"/> with the series' miniature fill and stroke.
    /// </summary>
    public virtual IDrawnElement GetMiniatureGeometry(ChartPoint? point)
    {
        var visual = new TVisual
        {
            Fill = CloneForMiniature(GetMiniatureFill(), PaintStyle.Fill),
            Stroke = CloneForMiniature(GetMiniatureStroke(), PaintStyle.Stroke),
        };
        if (visual is BoundedDrawnGeometry bounded) bounded.Width = bounded.Height = (float)MiniatureShapeSize;
        return visual;
    }

    /// <summary>
    /// Removes the series' shapes from a chart: they animate away and leave the canvas, and the
    /// series forgets the points it had there.
    /// </summary>
    public virtual void SoftDeleteOrDispose(IChartView chart)
    {
        if (_drawnPoints.TryGetValue(chart, out var drawn))
        {
            foreach (var point in drawn) SoftDeletePoint(point, chart.CoreChart);
            _ = _drawnPoints.Remove(chart);
        }
        SoftDeleteSeriesShapes(chart.CoreChart);
        DataFactory.DisposePoints(chart);
    }

    /// <summary>
    /// Removes every shape of the series from a chart at once, and the series' paints from its
    /// canvas; the series forgets the points it had there.
    /// </summary>
    public override void RemoveFromUI(Chart chart)
    {
        if (_drawnPoints.TryGetValue(chart.View, out var drawn))
        {
            foreach (var point in drawn)
            {
                RemoveFromPaints(chart, GetPointShapes(point));
                ClearShapes(point);
            }
            _ = _drawnPoints.Remove(chart.View);
        }
        RemoveFromPaints(chart, GetSeriesShapes(chart));
        ForgetSeriesShapes(chart);
        DataFactory.DisposePoints(chart.View);
        base.RemoveFromUI(chart);
    }

    /// <summary>
    /// Draws the points again from their start values: every shape is dropped, so the next
    /// measure creates and animates them anew.
    /// </summary>
    public virtual void RestartAnimations()
    {
        foreach (var pair in _drawnPoints)
        {
            var chart = pair.Key.CoreChart;
            foreach (var point in pair.Value)
            {
                RemoveFromPaints(chart, GetPointShapes(point));
                ClearShapes(point);
            }
            RemoveFromPaints(chart, GetSeriesShapes(chart));
            ForgetSeriesShapes(chart);
        }
        _drawnPoints.Clear();
        OnPropertyChanged(nameof(RestartAnimations));
    }

    /// <inheritdoc/>
    protected internal override Paint?[] GetPaintTasks() => [_dataLabelsPaint];

    // ---- hooks and helpers for the series kinds ----

    /// <summary>Gets the theme color of the series (from its id).</summary>
    protected LvcColor SeriesColor => LiveCharts.GetSeriesColor(SeriesId < 0 ? 0 : SeriesId);

    /// <summary>
    /// Resolves a paint property at measure time: a <see cref="Paint.Default"/> value is replaced
    /// (in the field, without telling of a change) by a themed paint of the given color and style.
    /// Returns the paint to draw with; null draws nothing.
    /// </summary>
    protected static Paint? ResolvePaint(ref Paint? field, LvcColor color, PaintStyle style, float strokeThickness = 1f)
    {
        if (!ReferenceEquals(field, Paint.Default)) return field;
        var paint = LiveCharts.DefaultPaint(color, style, strokeThickness);
        if (paint is null) return null;
        paint.IsStroke = style.HasFlag(PaintStyle.Stroke);
        paint.IsFill = style.HasFlag(PaintStyle.Fill);
        field = paint;
        return paint;
    }

    /// <summary>Resolves <see cref="DataLabelsPaint"/> (default: the theme's text color).</summary>
    protected Paint? ResolveDataLabelsPaint() => ResolvePaint(ref _dataLabelsPaint, LiveCharts.DefaultTextColor, PaintStyle.Fill);

    /// <summary>Puts a paint on the chart's canvas with a drawing order and a clip (idempotent).</summary>
    protected static void RegisterPaint(Chart chart, Paint? paint, double zIndex, LvcRectangle clip)
    {
        if (paint is null) return;
        paint.ZIndex = zIndex;
        paint.ClipRectangle = clip;
        chart.Canvas.AddDrawableTask(paint);
    }

    /// <summary>Hands a shape to a paint on the chart's canvas; nothing happens with a null paint.</summary>
    protected static void AddToPaint(Chart chart, Paint? paint, IDrawnElement shape)
    {
        if (paint is null) return;
        paint.AddGeometryToPaintTask(chart.Canvas, shape);
    }

    /// <summary>Sets the chart's animation (or the series' own) on a shape.</summary>
    protected void SetAnimation(Chart chart, Animatable shape) =>
        shape.SetTransition(chart.GetAnimation(AnimationsSpeed, EasingFunction));

    /// <summary>
    /// Creates or updates a point's shape as a square of <paramref name="size"/> centred at (x, y),
    /// drawn with the two paints (a null paint draws nothing); a new shape grows from
    /// <paramref name="start"/> at no size. Returns whether the shape was created.
    /// </summary>
    protected bool UpdateCentredShape<TShape>(Chart chart, ChartPoint point, Paint? fill, Paint? stroke, float x, float y, float size, LvcPoint start)
        where TShape : BoundedDrawnGeometry, new()
    {
        var created = false;
        if (point.Context.Visual is not TShape visual)
        {
            visual = new TShape { X = start.X, Y = start.Y, Width = 0, Height = 0 };
            SetAnimation(chart, visual);
            visual.CompleteTransition();
            point.Context.Visual = visual;
            created = true;
        }
        visual.X = x - size / 2f;
        visual.Y = y - size / 2f;
        visual.Width = size;
        visual.Height = size;
        visual.Opacity = 1;
        visual.RemoveOnCompleted = false;
        AddToPaint(chart, fill, visual);
        AddToPaint(chart, stroke, visual);
        return created;
    }

    /// <summary>Moves a removed point's shape (when it has a size) to its centre at no size, so it shrinks away.</summary>
    protected static void ShrinkToCentre(ChartPoint point)
    {
        if (point.Context.Visual is not BoundedDrawnGeometry visual) return;
        visual.X += visual.Width / 2f;
        visual.Y += visual.Height / 2f;
        visual.Width = 0;
        visual.Height = 0;
    }

    /// <summary>
    /// Creates or updates a point's data label with the label paint (null removes it): its text,
    /// size and padding from the series, placed where <paramref name="place"/> puts a label of its
    /// measured size; a new label grows from (startX, startY), at the series' text size unless
    /// <paramref name="startsAtTextSize"/> is false (then its text size animates from the label's default).
    /// </summary>
    protected void UpdateDataLabel(
        Chart chart, ChartPoint point, Paint? labelsPaint, float startX, float startY, Func<LvcSize, LvcPoint> place,
        bool startsAtTextSize = true)
    {
        if (labelsPaint is null)
        {
            if (point.Context.Label is TLabel old) DataLabelsPaint?.RemoveGeometryFromPaintTask(chart.Canvas, old);
            point.Context.Label = null;
            return;
        }
        if (point.Context.Label is not TLabel label)
        {
            label = new TLabel { X = startX, Y = startY };
            if (startsAtTextSize) label.TextSize = (float)DataLabelsSize;
            SetAnimation(chart, label);
            label.CompleteTransition();
            point.Context.Label = label;
        }
        label.Text = GetDataLabelText(point) ?? string.Empty;
        label.TextSize = (float)DataLabelsSize;
        label.Padding = DataLabelsPadding;
        label.RotateTransform = (float)DataLabelsRotation;
        label.MaxWidth = (float)DataLabelsMaxWidth;
        label.HorizontalAlign = Align.Middle;
        label.VerticalAlign = Align.Middle;
        label.Opacity = 1;
        label.RemoveOnCompleted = false;
        var position = place(label.Measure());
        label.X = position.X;
        label.Y = position.Y;
        labelsPaint.AddGeometryToPaintTask(chart.Canvas, label);
    }

    /// <summary>
    /// Records that the point was drawn on its chart in this measure (a hovered point keeps its
    /// "Hover" state), and raises
    /// <see cref="PointCreated"/> (when <paramref name="created"/>) and <see cref="PointMeasured"/>.
    /// </summary>
    protected void OnPointMeasured(ChartPoint point, bool created)
    {
        if (!_drawnPoints.TryGetValue(point.Context.Chart, out var drawn))
            _drawnPoints[point.Context.Chart] = drawn = [];
        _ = drawn.Add(point);
        point.RemoveOnCompleted = false;
        if (point.Context.Visual is Animatable visual && point.Context.Chart.CoreChart.HoveredPoints.Contains(point))
            VisualStates.ApplyState(HoverState, visual);   // a measure under the pointer keeps the hover look
        if (created) PointCreated?.Invoke(ConvertToTypedChartPoint(point));
        PointMeasured?.Invoke(ConvertToTypedChartPoint(point));
    }

    /// <summary>
    /// Removes the points drawn on the chart before that were not drawn in this measure (their
    /// index left the values, or they became gaps): they animate away through
    /// <see cref="SoftDeletePoint"/>.
    /// </summary>
    protected void RemoveStalePoints(Chart chart, ICollection<ChartPoint> drawnNow)
    {
        if (!_drawnPoints.TryGetValue(chart.View, out var drawn)) return;
        foreach (var point in drawn.Where(p => !drawnNow.Contains(p)).ToArray())
        {
            SoftDeletePoint(point, chart);
            _ = drawn.Remove(point);
        }
    }

    /// <summary>Gets the points drawn on a chart.</summary>
    protected IReadOnlyCollection<ChartPoint> GetDrawnPoints(IChartView chart) =>
        _drawnPoints.TryGetValue(chart, out var drawn) ? drawn : [];

    /// <summary>
    /// Animates a removed point's shapes away (they fade out) and lets them leave the canvas once
    /// the animation lands; the point lets go of them. Series kinds override it to move the
    /// shapes to where they came from.
    /// </summary>
    protected virtual void SoftDeletePoint(ChartPoint point, Chart chart)
    {
        foreach (var shape in GetPointShapes(point))
        {
            if (shape is not DrawnGeometry geometry) continue;
            geometry.Opacity = 0;
            geometry.RemoveOnCompleted = true;
        }
        point.RemoveOnCompleted = true;
        ClearShapes(point);
    }

    /// <summary>Gets the shapes the series draws for a chart that belong to no single point (lines, areas).</summary>
    protected virtual IEnumerable<IDrawnElement> GetSeriesShapes(Chart chart) => [];

    /// <summary>Animates away the shapes of <see cref="GetSeriesShapes"/> and forgets them.</summary>
    protected virtual void SoftDeleteSeriesShapes(Chart chart)
    {
        foreach (var shape in GetSeriesShapes(chart))
        {
            if (shape is not DrawnGeometry geometry) continue;
            geometry.Opacity = 0;
            geometry.RemoveOnCompleted = true;
        }
        ForgetSeriesShapes(chart);
    }

    /// <summary>Forgets the shapes of <see cref="GetSeriesShapes"/> for a chart.</summary>
    protected virtual void ForgetSeriesShapes(Chart chart) { }

    /// <summary>Gets the shapes of a point: its visual, its label and its additional visuals.</summary>
    protected static IEnumerable<IDrawnElement> GetPointShapes(ChartPoint point)
    {
        if (point.Context.Visual is IDrawnElement visual) yield return visual;
        if (point.Context.Label is IDrawnElement label) yield return label;
        switch (point.Context.AdditionalVisuals)
        {
            case IDrawnElement single: yield return single; break;
            case IEnumerable<IDrawnElement> many: foreach (var e in many) yield return e; break;
        }
    }

    /// <summary>Gets the fill of the legend's miniature.</summary>
    protected virtual Paint? GetMiniatureFill() => null;

    /// <summary>Gets the stroke of the legend's miniature.</summary>
    protected virtual Paint? GetMiniatureStroke() => null;

    /// <summary>Formats a value for the default texts.</summary>
    protected static string FormatValue(double value) =>
        Math.Round(value, 2).ToString(CultureInfo.CurrentCulture);

    private Paint? CloneForMiniature(Paint? paint, PaintStyle style)
    {
        if (paint is null) return null;
        var clone = paint.CloneTask();
        clone.IsStroke = style.HasFlag(PaintStyle.Stroke);
        clone.IsFill = style.HasFlag(PaintStyle.Fill);
        if (clone.IsStroke) clone.StrokeThickness = (float)MiniatureStrokeThickness;
        return clone;
    }

    private void RemoveFromPaints(Chart chart, IEnumerable<IDrawnElement> shapes)
    {
        var paints = GetPaintTasks();
        foreach (var shape in shapes.ToArray())
            foreach (var paint in paints)
                paint?.RemoveGeometryFromPaintTask(chart.Canvas, shape);
    }

    private static void ClearShapes(ChartPoint point)
    {
        point.Context.Visual = null;
        point.Context.Label = null;
        point.Context.AdditionalVisuals = null;
        point.Context.HoverArea = null;
    }

    private static IEnumerable<ChartPoint> TakeClosest(IEnumerable<ChartPoint> points, LvcPoint pointer, FindingStrategy strategy)
    {
        var closest = points
            .Where(p => p.Context.HoverArea is not null)
            .OrderBy(p => p.Context.HoverArea!.DistanceTo(pointer, strategy))
            .FirstOrDefault();
        return closest is null ? [] : [closest];
    }
}
