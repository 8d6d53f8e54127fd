/*
 * Provides the smallest chart, view, series, shapes and paint that the kernel tests need.
 * Constructing a KernelTestView creates its KernelTestChart. The chart's Measure reads the view's
 * series and invalidates each one against the chart. Create adds the series to a new view and
 * returns that view's chart. The canvas clock stays at 0 and animations speed is zero unless a
 * test changes them, so a single Update lays out final values.
 */
using System;
using System.Collections.Generic;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Events;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.Motion;
using LiveChartsCore.Painting;
using LiveChartsCore.VisualElements;

namespace LiveChartsCore.Tests.Kernel;

/// <summary>The least chart the series rules need: a 100x100 draw margin at (0, 0) whose measure invalidates the series.</summary>
internal sealed class KernelTestChart : Chart
{
    /// <summary>
    /// The view passes itself and its canvas. Because the view's constructor calls this, the view
    /// and the chart exist together from the start.
    /// </summary>
    public KernelTestChart(KernelTestView view) : base(view, view.CoreCanvas) { }

    protected override void Measure()
    {
        // A fixed margin makes pixel positions predictable: with no data padding, a value range
        // maps directly onto 0..100.
        DrawMarginLocation = new LvcPoint(0, 0);
        DrawMarginSize = new LvcSize(100, 100);
        Series = ReadSeries();
        // Each series is invalidated against this chart during measure. The cast throws
        // InvalidCastException for a series that is not a ChartElement.
        foreach (var s in Series) ((ChartElement)s).Invalidate(this);
    }

    public static KernelTestChart Create(params ISeries[] series)
    {
        var view = new KernelTestView();
        // The series are added after the chart exists. The chart reads them through the view's
        // Series when it measures.
        view.SeriesList.AddRange(series);
        return (KernelTestChart)view.CoreChart;
    }
}

internal sealed class KernelTestView : IChartView
{
    public KernelTestView() => CoreChart = new KernelTestChart(this);

    public List<ISeries> SeriesList { get; } = [];
    public Chart CoreChart { get; }
    /// <summary>
    /// A clock stuck at 0 keeps transitions from advancing until a test swaps in its own clock, as
    /// the removal test does.
    /// </summary>
    public CoreMotionCanvas CoreCanvas { get; } = new() { Clock = () => 0 };
    public LvcSize ControlSize => new(100, 100);
    public object SyncContext { get; set; } = new();
    public IEnumerable<ISeries> Series => SeriesList;
    public IEnumerable<IChartElement> VisualElements => [];
    public Margin? DrawMargin { get; set; }
    /// <summary>
    /// Zero speed with identity easing lets values land during layout.
    /// </summary>
    public TimeSpan AnimationsSpeed { get; set; } = TimeSpan.Zero;
    public Func<float, float>? EasingFunction { get; set; } = t => t;
    public LegendPosition LegendPosition { get; set; }
    public TooltipPosition TooltipPosition { get; set; } = TooltipPosition.Hidden;
    public FindingStrategy FindingStrategy { get; set; } = FindingStrategy.CompareAll;
    public IChartTooltip? Tooltip => null;
    public IChartLegend? Legend => null;
    public List<ChartPoint> PressedPoints { get; } = [];
    public event ChartPointsHandler? DataPointerDown;
    public event ChartPointHoverHandler? HoveredPointsChanged;
    public event VisualElementsHandler? VisualElementsPointerDown;
    /// <summary>
    /// Runs the action directly on the calling thread, so chart updates stay synchronous in tests.
    /// </summary>
    public void InvokeOnUIThread(Action action) => action();
    /// <summary>
    /// Records every point reported by a press, so a test can count them.
    /// </summary>
    public void OnDataPointerDown(IEnumerable<ChartPoint> points, LvcPoint pointer) => PressedPoints.AddRange(points);
    public void OnHoveredPointsChanged(IEnumerable<ChartPoint>? newItems, IEnumerable<ChartPoint>? oldItems) { }
    public void OnVisualElementPointerDown(IEnumerable<IInteractable> visualElements, LvcPoint pointer) { }
}

/// <summary>The core line series over test shapes that draw nothing (the backend's shapes are not needed for layout).</summary>
internal sealed class TestLineSeries<TModel> : CoreLineSeries<TModel, TestDot, TestText, TestPath, TestLine>
{
    /// <summary>
    /// Values arrive through params. Fill, geometry stroke and data label paints are null, while
    /// stroke, geometry fill and error paint get a TestPaint whose geometries tests can query.
    /// </summary>
    public TestLineSeries(params TModel[] values)
    {
        Values = values;
        LineSmoothness = 0;
        Fill = null;
        Stroke = new TestPaint();
        GeometryFill = new TestPaint();
        GeometryStroke = null;
        DataLabelsPaint = null;
        ErrorPaint = new TestPaint();
    }

    /// <summary>
    /// Exposes the series' protected drawn points and shapes to the tests.
    /// </summary>
    public IReadOnlyCollection<ChartPoint> Drawn(IChartView chart) => GetDrawnPoints(chart);

    public IEnumerable<IDrawnElement> Paths(Chart chart) => GetSeriesShapes(chart);
}

/// <summary>
/// Shapes that draw nothing. Layout still sets their position and size properties, which the tests
/// read.
/// </summary>
internal sealed class TestDot : BoundedDrawnGeometry { public override void Draw(DrawingContext context) { } }

internal sealed class TestText : BaseLabelGeometry { public override void Draw(DrawingContext context) { } }

internal sealed class TestPath : BaseVectorGeometry { public override void Draw(DrawingContext context) { } }

internal sealed class TestLine : BaseLineGeometry { public override void Draw(DrawingContext context) { } }

internal sealed class TestPaint : Paint
{
    public override void InitializeTask(DrawingContext context) { }
    public override void Dispose() { }
    public override Paint CloneTask() => new TestPaint();
}
