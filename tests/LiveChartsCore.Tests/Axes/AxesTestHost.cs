/*
 * Hosts the real cartesian engine with no UI. TestCartesianView implements the chart view over
 * plain lists of axes and series, a CoreMotionCanvas whose clock reads the settable Time, and a
 * size fixed at construction. BoundsSeries reports only fixed X and Y bounds. Tests add series and
 * change axes, call Core.Update to measure, then read axis limits, scalers and the geometries each
 * paint holds, or call Render to draw the canvas into a bitmap. Because the canvas clock is Time
 * rather than wall time, tests step animations by setting Time before each Render.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Events;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.Motion;
using LiveChartsCore.Painting;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Drawing;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.VisualElements;
using LiveChartsCore.VisualStates;
using SkiaSharp;

namespace LiveChartsCore.Tests.Axes;

/// <summary>A cartesian view with no UI: it hosts the real engine on a canvas with a test clock.</summary>
internal sealed class TestCartesianView : ICartesianChartView
{
    /// <summary>
    /// LiveChartsSkiaSharp.Initialize is called before anything else. The canvas is built before
    /// the engine because the engine takes both this view and that canvas.
    /// </summary>
    public TestCartesianView(float width = 400, float height = 300)
    {
        LiveChartsSkiaSharp.Initialize();
        ControlSize = new LvcSize(width, height);
        CoreCanvas = new CoreMotionCanvas { Clock = () => Time };
        Core = new CartesianChartEngine(this, CoreCanvas);
    }

    /// <summary>
    /// Virtual time read by the canvas clock. Tests set values such as 0, 500 and 1050 against a
    /// 100 ms animation speed, treating it as milliseconds.
    /// </summary>
    public long Time { get; set; }
    public CartesianChartEngine Core { get; }
    public Chart CoreChart => Core;
    public CoreMotionCanvas CoreCanvas { get; }
    public LvcSize ControlSize { get; set; }
    public object SyncContext { get => CoreCanvas.Sync; set => CoreCanvas.Sync = value; }
    /// <summary>
    /// Each dimension starts with one default Axis. Tests replace it, for example with a
    /// logarithmic axis, or add more, and XAxes and YAxes expose these same lists to the engine on
    /// each Update.
    /// </summary>
    public List<ICartesianAxis> X { get; } = [new Axis()];
    public List<ICartesianAxis> Y { get; } = [new Axis()];
    public List<ISeries> SeriesList { get; } = [];
    public IEnumerable<ICartesianAxis> XAxes => X;
    public IEnumerable<ICartesianAxis> YAxes => Y;
    public IEnumerable<IChartElement> Sections => [];
    public IEnumerable<ISeries> Series => SeriesList;
    public IEnumerable<IChartElement> VisualElements => [];
    public Margin? DrawMargin { get; set; }
    /// <summary>
    /// Animations default to zero, so tests can read geometry positions right after Update. The
    /// animation test sets a speed and easing itself.
    /// </summary>
    public TimeSpan AnimationsSpeed { get; set; } = TimeSpan.Zero;
    public Func<float, float>? EasingFunction { get; set; }
    public LegendPosition LegendPosition { get; set; }
    public TooltipPosition TooltipPosition { get; set; }
    public FindingStrategy FindingStrategy { get; set; }
    public IChartTooltip? Tooltip => null;
    public IChartLegend? Legend => null;
    public event ChartPointsHandler? DataPointerDown;
    public event ChartPointHoverHandler? HoveredPointsChanged;
    public event VisualElementsHandler? VisualElementsPointerDown;
    /// <summary>
    /// Runs the action inline on the calling thread; there is no UI thread here.
    /// </summary>
    public void InvokeOnUIThread(Action action) => action();
    /// <summary>
    /// Re-raises the engine's pointer-down as the view's event with the points only; the pointer
    /// position is not passed on.
    /// </summary>
    public void OnDataPointerDown(IEnumerable<ChartPoint> points, LvcPoint pointer) => DataPointerDown?.Invoke(this, points);
    public void OnHoveredPointsChanged(IEnumerable<ChartPoint>? newItems, IEnumerable<ChartPoint>? oldItems) =>
        HoveredPointsChanged?.Invoke(this, newItems, oldItems);
    public void OnVisualElementPointerDown(IEnumerable<IInteractable> visualElements, LvcPoint pointer) =>
        VisualElementsPointerDown?.Invoke(this, new VisualElementsEventArgs(Core, visualElements, pointer));

    /// <summary>
    /// Both shortcuts cast the first entry of their list, so they only work while that entry is an
    /// Axis or derives from it.
    /// </summary>
    public Axis XAxis => (Axis)X[0];
    public Axis YAxis => (Axis)Y[0];

    /// <summary>Adds a series spanning the given X and Y ranges.</summary>
    public BoundsSeries AddSeries(double xMin, double xMax, double yMin, double yMax, SeriesProperties kind = SeriesProperties.Line)
    {
        // CartesianSeries is always ORed into the kind a test passes, so the engine treats the
        // series as cartesian whatever flags were given.
        var s = new BoundsSeries(xMin, xMax, yMin, yMax) { SeriesProperties = kind | SeriesProperties.CartesianSeries };
        SeriesList.Add(s);
        return s;
    }

    /// <summary>The geometries a paint holds on this chart's canvas.</summary>
    public T[] Geometries<T>(Paint? paint) => paint is null ? [] : paint.GetGeometries(CoreCanvas).OfType<T>().ToArray();

    /// <summary>The texts of the labels a paint draws, left to right, then top to bottom.</summary>
    public string[] Texts(Paint? paint) => [.. Geometries<LabelGeometry>(paint).OrderBy(l => l.X).ThenBy(l => l.Y).Select(l => l.Text)];

    /// <summary>Draws a frame into a bitmap.</summary>
    public SKBitmap Render()
    {
        // The bitmap matches the control size, so bitmap pixels line up with chart coordinates.
        // White is passed as the background, and tests expect untouched pixels to read white.
        var bitmap = new SKBitmap((int)ControlSize.Width, (int)ControlSize.Height);
        using var canvas = new SKCanvas(bitmap);
        // Each call draws one frame at the current Time, so tests alternate setting Time and
        // calling Render to move animations forward.
        CoreCanvas.DrawFrame(new SkiaSharpDrawingContext(bitmap.Info, canvas, SKColors.White));
        return bitmap;
    }
}

/// <summary>A stand-in series that only gives fixed bounds, so the axes' rules can be checked alone.</summary>
internal sealed class BoundsSeries(double xMin, double xMax, double yMin, double yMax) : ChartElement, ICartesianSeries
{
    /// <summary>
    /// Counts Invalidate calls, that is, how many updates drew this series; tests read it to tell
    /// whether the engine drew the series at all.
    /// </summary>
    public int Invalidations;
    public double XPadding { get; set; }
    public IEnumerable? Values { get; set; }
    public int SeriesId { get; set; }
    public bool RequiresFindClosestOnPointerDown => false;
    public Func<ChartPoint, string>? DataLabelsFormatter { get; set; }
    public string? Name { set { } }
    public VisualStatesDictionary VisualStates { get; } = [];
    public int ZIndex { get; set; }
    public bool IsHoverable { get; set; } = true;
    public bool IsVisibleAtLegend { get; set; }
    public double MiniatureShapeSize { get; set; }
    public double MiniatureStrokeThickness { get; set; }
    public SeriesProperties SeriesProperties { get; set; }
    public int ScalesXAt { get; set; }
    public int ScalesYAt { get; set; }
    public DataLabelsPosition DataLabelsPosition { get; set; }
    public ClipMode ClippingMode { get; set; }
    public Func<ChartPoint, string>? XToolTipLabelFormatter { get; set; }
    public Func<ChartPoint, string>? YToolTipLabelFormatter { get; set; }

    /// <summary>
    /// Reports X as the secondary bounds and Y as the primary bounds, each spanning its two values.
    /// XPadding widens only X, on both sides: 0..4 with padding 0.5 gives -0.5..4.5. The axes
    /// passed in are not read.
    /// </summary>
    public SeriesBounds GetBounds(Chart chart, ICartesianAxis secondaryAxis, ICartesianAxis primaryAxis)
    {
        var b = new DimensionalBounds();
        b.SecondaryBounds.AppendValue(xMin);
        b.SecondaryBounds.AppendValue(xMax);
        b.SecondaryBounds.PaddingMin = b.SecondaryBounds.PaddingMax = XPadding;
        b.PrimaryBounds.AppendValue(yMin);
        b.PrimaryBounds.AppendValue(yMax);
        return new SeriesBounds(b, true);
    }

    public override void Invalidate(Chart chart) => Invalidations++;
    protected internal override Paint?[] GetPaintTasks() => [];
    public IEnumerable<ChartPoint> Fetch(Chart chart) => [];
    public IEnumerable<ChartPoint> FindHitPoints(Chart chart, LvcPoint pointerPosition, FindingStrategy strategy, FindPointFor findPointFor) => [];
    public void OnPointerEnter(ChartPoint point) { }
    public void OnPointerLeft(ChartPoint point) { }
    public void OnDataPointerDown(IChartView chart, IEnumerable<ChartPoint> points, LvcPoint pointer) { }
    public IDrawnElement GetMiniatureGeometry(ChartPoint? point) => new CircleGeometry();
    public void SoftDeleteOrDispose(IChartView chart) => RemoveFromUI(chart.CoreChart);
    public string? GetPrimaryToolTipText(ChartPoint point) => null;
    public string? GetSecondaryToolTipText(ChartPoint point) => null;
    public int GetStackGroup() => 0;
    public void RestartAnimations() { }
    public string? GetDataLabelText(ChartPoint point) => null;
}
