using System;
using System.Collections.Generic;
using System.Linq;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Events;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.Motion;
using LiveChartsCore.VisualElements;

namespace LiveChartsCore;

/// <summary>
/// The engine of a chart control: it measures the view's elements, lays them out on the
/// <see cref="Canvas"/> and answers the pointer. Each chart kind measures in its own way.
/// </summary>
public abstract class Chart
{
    private readonly HashSet<ChartPoint> _hoveredPoints = [];
    private readonly HashSet<ChartElement> _everMeasuredElements = [];

    /// <summary>Initializes an engine for a view drawing on a canvas.</summary>
    protected Chart(IChartView view, CoreMotionCanvas canvas)
    {
        View = view;
        Canvas = canvas;
    }

    /// <summary>Gets the view.</summary>
    public IChartView View { get; }

    /// <summary>Gets the canvas.</summary>
    public CoreMotionCanvas Canvas { get; }

    /// <summary>Gets the size of the control at the last measure.</summary>
    public LvcSize ControlSize { get; protected set; }

    /// <summary>Gets the top-left corner of the plot area.</summary>
    public LvcPoint DrawMarginLocation { get; protected set; }

    /// <summary>Gets the size of the plot area.</summary>
    public LvcSize DrawMarginSize { get; protected set; }

    /// <summary>Gets the visible series at the last measure (the library objects, unwrapped).</summary>
    public ISeries[] Series { get; protected set; } = [];

    /// <summary>Gets the visual elements at the last measure (unwrapped).</summary>
    public ChartElement[] VisualElements { get; protected set; } = [];

    /// <summary>Gets how long changes animate.</summary>
    public TimeSpan AnimationsSpeed => View.AnimationsSpeed;

    /// <summary>Gets the easing of the animations.</summary>
    public Func<float, float>? EasingFunction => View.EasingFunction;

    /// <summary>Gets the last pointer position seen.</summary>
    public LvcPoint PointerPosition { get; private set; }

    /// <summary>Gets the points under the pointer.</summary>
    public IEnumerable<ChartPoint> HoveredPoints => _hoveredPoints;

    /// <summary>Gets a number that grows with each measure.</summary>
    public int MeasureCount { get; private set; }

    /// <summary>Raised after a measure.</summary>
    public event Action<Chart>? Measured;

    /// <summary>Measures the chart and draws its elements (the chart kind's layout).</summary>
    protected abstract void Measure();

    /// <summary>
    /// Measures the chart now: the view's elements are read again, laid out and invalidated;
    /// the canvas asks for frames until the animations land.
    /// </summary>
    public void Update()
    {
        lock (Canvas.Sync)
        {
            ControlSize = View.ControlSize;
            MeasureCount++;
            var measured = new HashSet<ChartElement>();
            Measure();
            foreach (var e in Series.Select(s => s.ChartElementSource)) measured.Add(e);
            foreach (var e in GetMeasuredElements()) measured.Add(e);
            foreach (var e in VisualElements) measured.Add(e);
            foreach (var old in _everMeasuredElements.Where(e => !measured.Contains(e)).ToArray())
            {
                if (old is ISeries s) s.SoftDeleteOrDispose(View);
                else old.RemoveFromUI(this);
                _ = _everMeasuredElements.Remove(old);
            }
            foreach (var e in measured)
            {
                _ = _everMeasuredElements.Add(e);
                e.RemoveOldPaints(View);
            }
        }
        Canvas.Invalidate();
        Measured?.Invoke(this);
    }

    /// <summary>Gets the elements other than series and visuals the last measure drew (axes, sections).</summary>
    protected virtual IEnumerable<ChartElement> GetMeasuredElements() => [];

    /// <summary>Removes every element of the chart from the canvas.</summary>
    public virtual void Unload()
    {
        lock (Canvas.Sync)
        {
            foreach (var e in _everMeasuredElements) e.RemoveFromUI(this);
            _everMeasuredElements.Clear();
            _hoveredPoints.Clear();
        }
        Canvas.Invalidate();
    }

    /// <summary>Reads the view's series, unwrapped, keeping the visible ones, and numbers them.</summary>
    protected ISeries[] ReadSeries()
    {
        var all = View.Series?.Select(s => (ISeries)s.ChartElementSource).ToArray() ?? [];
        for (var i = 0; i < all.Length; i++) all[i].SeriesId = i;
        return all.Where(s => s.IsVisible).ToArray();
    }

    /// <summary>Reads the view's visible visual elements, unwrapped.</summary>
    protected ChartElement[] ReadVisualElements() =>
        View.VisualElements?.Select(v => v.ChartElementSource).Where(v => v.IsVisible).ToArray() ?? [];

    /// <summary>Gets the strategy that <see cref="FindingStrategy.Automatic"/> stands for in this chart.</summary>
    protected virtual FindingStrategy ResolveFindingStrategy() => FindingStrategy.CompareAll;

    /// <summary>Gets the finding strategy in force.</summary>
    public FindingStrategy GetFindingStrategy() =>
        View.FindingStrategy == FindingStrategy.Automatic ? ResolveFindingStrategy() : View.FindingStrategy;

    /// <summary>Finds the points the pointer is over, in the hoverable series.</summary>
    public IEnumerable<ChartPoint> FindHoveredPointsBy(LvcPoint pointer, FindPointFor findPointFor = FindPointFor.HoverEvent)
    {
        var strategy = GetFindingStrategy();
        return Series.Where(s => s.IsHoverable)
            .SelectMany(s => s.FindHitPoints(this, pointer, strategy, findPointFor))
            .ToArray();
    }

    /// <summary>
    /// Handles a pointer move: the points entered and left are told so, the view raises its
    /// hover change, and the tooltip shows the points under the pointer.
    /// </summary>
    public void InvokePointerMove(LvcPoint pointer)
    {
        PointerPosition = pointer;
        ChartPoint[] entered, left, found;
        lock (Canvas.Sync)
        {
            found = FindHoveredPointsBy(pointer).ToArray();
            var set = new HashSet<ChartPoint>(found);
            left = _hoveredPoints.Where(p => !set.Contains(p)).ToArray();
            entered = found.Where(p => !_hoveredPoints.Contains(p)).ToArray();
            foreach (var p in left) { p.Context.Series.OnPointerLeft(p); _ = _hoveredPoints.Remove(p); }
            foreach (var p in entered) { p.Context.Series.OnPointerEnter(p); _ = _hoveredPoints.Add(p); }
            OnPointerMoved(pointer);
        }
        if (entered.Length > 0 || left.Length > 0) View.OnHoveredPointsChanged(entered, left);
        if (View.TooltipPosition != TooltipPosition.Hidden)
        {
            if (found.Length > 0) View.Tooltip?.Show(found, this);
            else View.Tooltip?.Hide(this);
        }
        Canvas.Invalidate();
    }

    /// <summary>Called, under the canvas lock, after a pointer move was handled (crosshairs follow it).</summary>
    protected virtual void OnPointerMoved(LvcPoint pointer) { }

    /// <summary>Called, under the canvas lock, when the pointer left the control.</summary>
    protected virtual void OnPointerLeft() { }

    /// <summary>Handles the pointer leaving the control: every hovered point is left.</summary>
    public void InvokePointerLeft()
    {
        ChartPoint[] left;
        lock (Canvas.Sync)
        {
            left = [.. _hoveredPoints];
            foreach (var p in left) p.Context.Series.OnPointerLeft(p);
            _hoveredPoints.Clear();
            OnPointerLeft();
        }
        if (left.Length > 0) View.OnHoveredPointsChanged(null, left);
        View.Tooltip?.Hide(this);
        Canvas.Invalidate();
    }

    /// <summary>
    /// Handles a press: each series is told of its points under the pointer, the view raises its
    /// data-pointer-down event, and visual elements under the pointer raise their pointer-down.
    /// </summary>
    public void InvokePointerDown(LvcPoint pointer)
    {
        PointerPosition = pointer;
        ChartPoint[] points;
        IInteractable[] visuals;
        lock (Canvas.Sync)
        {
            var strategy = GetFindingStrategy();
            points = Series.Where(s => s.IsHoverable)
                .SelectMany(s => s.FindHitPoints(this, pointer, strategy, FindPointFor.PointerDownEvent))
                .ToArray();
            visuals = VisualElements.OfType<IInteractable>().Where(v => v.GetHitBox().Contains(pointer)).ToArray();
        }
        foreach (var group in points.GroupBy(p => p.Context.Series))
            group.Key.OnDataPointerDown(View, group, pointer);
        if (points.Length > 0) View.OnDataPointerDown(points, pointer);
        foreach (var v in visuals)
            (v as IInternalInteractable)?.InvokePointerDown(new VisualElementEventArgs(this, v, pointer));
        if (visuals.Length > 0) View.OnVisualElementPointerDown(visuals, pointer);
    }

    /// <summary>Gets the animation elements follow in this chart.</summary>
    public Animation GetAnimation(TimeSpan? speed = null, Func<float, float>? easing = null) =>
        new(easing ?? EasingFunction, speed ?? AnimationsSpeed);
}
