using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using LiveChartsCore;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Events;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.Motion;
using LiveChartsCore.Physics;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Drawing;
using LiveChartsCore.SkiaSharpView.WPF;
using LiveChartsCore.VisualElements;
using SkiaSharp;
using SkiaSharp.Views.Desktop;
using SkiaSharp.Views.WPF;

namespace LiveChartsGeneratedCode;

/// <summary>
/// The base of the WPF chart controls: it hosts the engine's <see cref="CoreMotionCanvas"/> in an
/// <see cref="SKElement"/>, draws frames while the canvas moves, measures the chart again when a
/// property, a collection or an element in it changes, passes the pointer to the engine, and shows
/// the tooltip and the legend. Each chart kind creates its engine in <see cref="CreateCoreChart"/>.
/// </summary>
public abstract class SourceGenChart : UserControl, IChartView
{
    /// <summary>The series dependency property.</summary>
    public static readonly DependencyProperty SeriesProperty =
        RegisterChartProperty<IEnumerable<ISeries>?>(nameof(Series), typeof(SourceGenChart), null);

    /// <summary>The visual elements dependency property.</summary>
    public static readonly DependencyProperty VisualElementsProperty =
        RegisterChartProperty<IEnumerable<IChartElement>?>(nameof(VisualElements), typeof(SourceGenChart), null);

    /// <summary>The draw margin dependency property.</summary>
    public static readonly DependencyProperty DrawMarginProperty =
        RegisterChartProperty<Margin?>(nameof(DrawMargin), typeof(SourceGenChart), null);

    /// <summary>The animations speed dependency property.</summary>
    public static readonly DependencyProperty AnimationsSpeedProperty =
        RegisterChartProperty(nameof(AnimationsSpeed), typeof(SourceGenChart), TimeSpan.FromMilliseconds(800));

    /// <summary>The easing function dependency property.</summary>
    public static readonly DependencyProperty EasingFunctionProperty =
        RegisterChartProperty<Func<float, float>?>(nameof(EasingFunction), typeof(SourceGenChart), EasingFunctions.EaseOut);

    /// <summary>The legend position dependency property.</summary>
    public static readonly DependencyProperty LegendPositionProperty =
        RegisterChartProperty(nameof(LegendPosition), typeof(SourceGenChart), LegendPosition.Hidden);

    /// <summary>The tooltip position dependency property.</summary>
    public static readonly DependencyProperty TooltipPositionProperty =
        RegisterChartProperty(nameof(TooltipPosition), typeof(SourceGenChart), TooltipPosition.Auto);

    /// <summary>The finding strategy dependency property.</summary>
    public static readonly DependencyProperty FindingStrategyProperty =
        RegisterChartProperty(nameof(FindingStrategy), typeof(SourceGenChart), FindingStrategy.Automatic);

    private readonly Dictionary<DependencyProperty, CollectionObserver> _observers = [];
    private readonly SKElement _canvasElement = new();
    private readonly ChartTooltip _tooltip;
    private readonly ChartLegend _legend = new();
    private int _updateQueued;
    private bool _isUpdating;
    private bool _rendering;

    static SourceGenChart()
    {
        LiveChartsSkiaSharp.Initialize();
    }

    /// <summary>Initializes the control: its canvas, its engine, the drawing surface, the tooltip and the legend.</summary>
    protected SourceGenChart()
    {
        InitializeObservedProperties();
        CoreChart = CreateCoreChart();
        _tooltip = new ChartTooltip(_canvasElement);

        var root = new DockPanel { LastChildFill = true };
        _ = root.Children.Add(_legend.Panel);
        _ = root.Children.Add(_canvasElement);
        Content = root;

        _canvasElement.PaintSurface += OnPaintSurface;
        _canvasElement.SizeChanged += (_, _) => ScheduleUpdate();
        _canvasElement.MouseMove += OnMouseMove;
        _canvasElement.MouseDown += OnMouseDown;
        _canvasElement.MouseLeave += (_, _) => CoreChart.InvokePointerLeft();
        CoreCanvas.Invalidated += _ => InvokeOnUIThread(StartRendering);
        Loaded += (_, _) => { ScheduleUpdate(); StartRendering(); };
        Unloaded += (_, _) => StopRendering();

        SetCurrentValue(SeriesProperty, new SeriesCollection());
        SetCurrentValue(VisualElementsProperty, new VisualsCollection());
    }

    /// <inheritdoc/>
    public Chart CoreChart { get; }

    /// <inheritdoc/>
    public CoreMotionCanvas CoreCanvas { get; } = new();

    /// <inheritdoc/>
    public object SyncContext
    {
        get => CoreCanvas.Sync;
        set => CoreCanvas.Sync = value;
    }

    /// <inheritdoc/>
    public LvcSize ControlSize => new((float)_canvasElement.ActualWidth, (float)_canvasElement.ActualHeight);

    /// <inheritdoc/>
    public IEnumerable<ISeries> Series
    {
        get => (IEnumerable<ISeries>?)GetValue(SeriesProperty) ?? [];
        set => SetValue(SeriesProperty, value);
    }

    /// <inheritdoc/>
    public IEnumerable<IChartElement> VisualElements
    {
        get => (IEnumerable<IChartElement>?)GetValue(VisualElementsProperty) ?? [];
        set => SetValue(VisualElementsProperty, value);
    }

    /// <inheritdoc/>
    public Margin? DrawMargin
    {
        get => (Margin?)GetValue(DrawMarginProperty);
        set => SetValue(DrawMarginProperty, value);
    }

    /// <inheritdoc/>
    public TimeSpan AnimationsSpeed
    {
        get => (TimeSpan)GetValue(AnimationsSpeedProperty);
        set => SetValue(AnimationsSpeedProperty, value);
    }

    /// <inheritdoc/>
    public Func<float, float>? EasingFunction
    {
        get => (Func<float, float>?)GetValue(EasingFunctionProperty);
        set => SetValue(EasingFunctionProperty, value);
    }

    /// <inheritdoc/>
    public LegendPosition LegendPosition
    {
        get => (LegendPosition)GetValue(LegendPositionProperty);
        set => SetValue(LegendPositionProperty, value);
    }

    /// <inheritdoc/>
    public TooltipPosition TooltipPosition
    {
        get => (TooltipPosition)GetValue(TooltipPositionProperty);
        set => SetValue(TooltipPositionProperty, value);
    }

    /// <inheritdoc/>
    public FindingStrategy FindingStrategy
    {
        get => (FindingStrategy)GetValue(FindingStrategyProperty);
        set => SetValue(FindingStrategyProperty, value);
    }

    /// <inheritdoc/>
    public IChartTooltip? Tooltip => _tooltip;

    /// <inheritdoc/>
    public IChartLegend? Legend => _legend;

    /// <inheritdoc/>
    public event ChartPointsHandler? DataPointerDown;

    /// <inheritdoc/>
    public event ChartPointHoverHandler? HoveredPointsChanged;

    /// <inheritdoc/>
    public event VisualElementsHandler? VisualElementsPointerDown;

    /// <summary>Creates the engine of the chart kind, on <see cref="CoreCanvas"/>.</summary>
    protected abstract Chart CreateCoreChart();

    /// <summary>Initializes the state each instance owns before the engine is created: its own <see cref="SyncContext"/>.</summary>
    protected virtual void InitializeObservedProperties()
    {
        SyncContext = new object();
    }

    /// <summary>
    /// Registers a dependency property of a chart whose changes measure the chart again; when it
    /// holds a collection, the collection and the property changes of its items are observed too.
    /// </summary>
    protected static DependencyProperty RegisterChartProperty<T>(string name, Type owner, T defaultValue) =>
        DependencyProperty.Register(name, typeof(T), owner,
            new PropertyMetadata(defaultValue, (o, args) => ((SourceGenChart)o).OnChartPropertyChanged(args)));

    // Measures the chart again soon, on the UI thread, once for any number of calls before it runs.
    // Changes raised while the chart measures (series ids, axis ranges) ask nothing.
    private void ScheduleUpdate()
    {
        if (_isUpdating || Interlocked.Exchange(ref _updateQueued, 1) == 1) return;
        _ = Dispatcher.BeginInvoke(() =>
        {
            _updateQueued = 0;
            UpdateNow();
        });
    }

    /// <inheritdoc/>
    public void InvokeOnUIThread(Action action)
    {
        if (Dispatcher.CheckAccess()) action();
        else _ = Dispatcher.BeginInvoke(action);
    }

    /// <inheritdoc/>
    public void OnDataPointerDown(IEnumerable<ChartPoint> points, LvcPoint pointer) => DataPointerDown?.Invoke(this, points);

    /// <inheritdoc/>
    public void OnHoveredPointsChanged(IEnumerable<ChartPoint>? newItems, IEnumerable<ChartPoint>? oldItems) =>
        HoveredPointsChanged?.Invoke(this, newItems, oldItems);

    /// <inheritdoc/>
    public void OnVisualElementPointerDown(IEnumerable<IInteractable> visualElements, LvcPoint pointer) =>
        VisualElementsPointerDown?.Invoke(this, new VisualElementsEventArgs(CoreChart, visualElements, pointer));

    private void UpdateNow()
    {
        if (!IsLoaded || _canvasElement.ActualWidth <= 0 || _canvasElement.ActualHeight <= 0) return;
        _isUpdating = true;
        try
        {
            CoreChart.Update();
            if (LegendPosition == LegendPosition.Hidden) _legend.Hide(CoreChart);
            else _legend.Draw(CoreChart);
        }
        finally
        {
            _isUpdating = false;
        }
    }

    private void OnChartPropertyChanged(DependencyPropertyChangedEventArgs args)
    {
        if (args.NewValue is IEnumerable collection and not string)
        {
            if (!_observers.TryGetValue(args.Property, out var observer))
                _observers[args.Property] = observer = new CollectionObserver(ScheduleUpdate);
            observer.Observe(collection);
        }
        else if (_observers.TryGetValue(args.Property, out var observer))
        {
            observer.Observe(null);
        }
        ScheduleUpdate();
    }

    private void OnPaintSurface(object? sender, SKPaintSurfaceEventArgs e)
    {
        // the surface is in device pixels, the chart measures in device-independent units.
        e.Surface.Canvas.Scale((float)(e.Info.Width / _canvasElement.ActualWidth), (float)(e.Info.Height / _canvasElement.ActualHeight));
        CoreCanvas.DrawFrame(new SkiaSharpDrawingContext(e.Info, e.Surface.Canvas, SKColors.Transparent));
    }

    private void StartRendering()
    {
        if (_rendering || !IsLoaded) return;
        _rendering = true;
        CompositionTarget.Rendering += OnRendering;
    }

    private void StopRendering()
    {
        if (!_rendering) return;
        _rendering = false;
        CompositionTarget.Rendering -= OnRendering;
    }

    // one frame per WPF render tick while anything on the canvas moves.
    private void OnRendering(object? sender, EventArgs e)
    {
        if (CoreCanvas.IsValid) StopRendering();
        else _canvasElement.InvalidateVisual();
    }

    private void OnMouseMove(object sender, MouseEventArgs e)
    {
        var p = e.GetPosition(_canvasElement);
        CoreChart.InvokePointerMove(new LvcPoint((float)p.X, (float)p.Y));
    }

    private void OnMouseDown(object sender, MouseButtonEventArgs e)
    {
        var p = e.GetPosition(_canvasElement);
        CoreChart.InvokePointerDown(new LvcPoint((float)p.X, (float)p.Y));
    }
}
