using System;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Events;
using LiveChartsCore.Measure;
using LiveChartsCore.Motion;
using LiveChartsCore.Painting;

namespace LiveChartsCore.VisualElements;

/// <summary>
/// An element drawn on a chart of any kind, over or under the series: one drawn element
/// (<see cref="DrawnElement"/>) placed at its own location, which the pointer can press.
/// </summary>
public abstract class Visual : ChartElement, IInteractable, IInternalInteractable
{
    private Paint? _activePaint;
    private LvcRectangle _hitBox = LvcRectangle.Empty;
    private bool _isPlaced;
    private Func<float, float>? _easing;
    private TimeSpan _animationSpeed;
    private int _zIndex;
    private MeasureUnit _locationUnit;
    private int _scalesXAt;
    private int _scalesYAt;
    private LvcPoint? _valueLocation;
    private LvcPoint _placedLocation;

    /// <summary>Gets the element the visual draws.</summary>
    public abstract IDrawnElement? DrawnElement { get; }

    /// <summary>Gets or sets the easing of the element's animations; null follows the chart.</summary>
    public Func<float, float>? Easing { get => _easing; set => SetProperty(ref _easing, value); }

    /// <summary>Gets or sets how long the element's changes animate; zero follows the chart.</summary>
    public TimeSpan AnimationSpeed { get => _animationSpeed; set => SetProperty(ref _animationSpeed, value); }

    /// <summary>Gets or sets the drawing order of the element among the chart's paints.</summary>
    public int ZIndex { get => _zIndex; set => SetProperty(ref _zIndex, value); }

    /// <summary>
    /// Gets or sets the unit of the element's X and Y: pixels from the control's top-left corner,
    /// or chart values scaled by the axes at <see cref="ScalesXAt"/> and <see cref="ScalesYAt"/> of a
    /// cartesian chart (other charts take them as pixels).
    /// </summary>
    public MeasureUnit LocationUnit { get => _locationUnit; set => SetProperty(ref _locationUnit, value); }

    /// <summary>Gets or sets the index of the X axis chart values scale at.</summary>
    public int ScalesXAt { get => _scalesXAt; set => SetProperty(ref _scalesXAt, value); }

    /// <summary>Gets or sets the index of the Y axis chart values scale at.</summary>
    public int ScalesYAt { get => _scalesYAt; set => SetProperty(ref _scalesYAt, value); }

    /// <inheritdoc/>
    public event VisualElementHandler? PointerDown;

    /// <summary>Gets the area, in pixels, the element took at the last measure; empty before.</summary>
    public LvcRectangle GetHitBox() => _hitBox;

    /// <summary>Raises <see cref="PointerDown"/>.</summary>
    public void InvokePointerDown(VisualElementEventArgs args) => PointerDown?.Invoke(this, args);

    /// <summary>Measures the element.</summary>
    public virtual LvcSize Measure(Chart chart) => DrawnElement?.Measure() ?? new LvcSize(0, 0);

    /// <summary>
    /// Places the element on the chart: it is handed to its paint on the chart's canvas, its
    /// changes animate from now on, and its hit box is measured.
    /// </summary>
    public override void Invalidate(Chart chart)
    {
        var element = DrawnElement;
        if (element is null) return;

        var paint = GetDrawingPaint();
        if (!ReferenceEquals(paint, _activePaint))
        {
            if (_activePaint is not null) _activePaint.RemoveGeometryFromPaintTask(chart.Canvas, element);
            _activePaint = paint;
        }

        PlaceInChartValues(chart, element);

        if (element is Animatable animatable)
        {
            var animation = chart.GetAnimation(AnimationSpeed == TimeSpan.Zero ? null : AnimationSpeed, Easing);
            animatable.SetTransition(animation);
            if (!_isPlaced) animatable.CompleteTransition();
        }
        _isPlaced = true;

        if (paint is not null)
        {
            paint.ZIndex = ZIndex;
            chart.Canvas.AddDrawableTask(paint);
            paint.AddGeometryToPaintTask(chart.Canvas, element);
        }

        var location = new LvcPoint(TargetOf(element, nameof(IDrawnElement.X)), TargetOf(element, nameof(IDrawnElement.Y)));
        _hitBox = GetBounds(location, Measure(chart));
    }

    /// <inheritdoc/>
    public override void RemoveFromUI(Chart chart)
    {
        var element = DrawnElement;
        if (_activePaint is not null && element is not null)
            _activePaint.RemoveGeometryFromPaintTask(chart.Canvas, element);
        base.RemoveFromUI(chart);
        _activePaint = null;
        _isPlaced = false;
        _valueLocation = null;
        _hitBox = LvcRectangle.Empty;
    }

    // In chart values, the X and Y the user gave are kept apart and the element is moved to their
    // pixels; a target that differs from the pixels placed last time is a new location in values.
    private void PlaceInChartValues(Chart chart, IDrawnElement element)
    {
        if (LocationUnit != MeasureUnit.ChartValues || chart is not CartesianChartEngine cartesian ||
            cartesian.XAxes.Length == 0 || cartesian.YAxes.Length == 0)
        {
            _valueLocation = null;
            return;
        }
        var target = new LvcPoint(TargetOf(element, nameof(IDrawnElement.X)), TargetOf(element, nameof(IDrawnElement.Y)));
        if (_valueLocation is null || target.X != _placedLocation.X || target.Y != _placedLocation.Y) _valueLocation = target;

        var x = cartesian.XAxes[ScalesXAt >= 0 && ScalesXAt < cartesian.XAxes.Length ? ScalesXAt : 0];
        var y = cartesian.YAxes[ScalesYAt >= 0 && ScalesYAt < cartesian.YAxes.Length ? ScalesYAt : 0];
        var value = _valueLocation.Value;
        _placedLocation = new LvcPoint(cartesian.GetScaler(x).ToPixels(value.X), cartesian.GetScaler(y).ToPixels(value.Y));
        element.X = _placedLocation.X;
        element.Y = _placedLocation.Y;
    }

    private static float TargetOf(IDrawnElement element, string property) =>
        element is Animatable a && a.GetPropertyDefinition(property)?.GetMotionProperty(a) is MotionProperty<float> m
            ? m.ToValue
            : property == nameof(IDrawnElement.X) ? element.X : element.Y;

    /// <summary>Gets the paint that draws the element; null draws nothing.</summary>
    protected abstract Paint? GetDrawingPaint();

    /// <summary>
    /// Gets the area the element takes, given the pixels its X and Y move to and its measured
    /// size; by default the size from that point.
    /// </summary>
    protected virtual LvcRectangle GetBounds(LvcPoint location, LvcSize size) => new(location, size);

    /// <inheritdoc/>
    protected internal override Paint?[] GetPaintTasks() => [_activePaint];
}
