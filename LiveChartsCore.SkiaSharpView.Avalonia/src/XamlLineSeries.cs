/*
 * Exposes a line series to Avalonia markup. Every setting lives in an Avalonia styled property and
 * is mirrored onto a single wrapped LineSeries that does the actual chart work. The static
 * constructor registers the properties and reads their defaults from a separate LineSeries
 * instance, so unset properties report what a new series starts with. Public setters only write to
 * the property store. OnPropertyChanged then passes the property name to MapChangeToBaseType,
 * which copies the new value into the wrapped series, and getters read it back from there. Command
 * properties work differently: on its first change, each one attaches a single handler to the
 * matching event of the wrapped series. That handler reads the current command every time the
 * event is raised. Chart-engine interfaces, events and methods are forwarded unchanged to the
 * wrapped series.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Windows.Input;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.Kernel.Events;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Kernel.Providers;
using LiveChartsCore.Measure;
using LiveChartsCore.Painting;
using LiveChartsCore.Physics;
using LiveChartsCore.VisualStates;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml.MarkupExtensions;
using LiveChartsCore.SkiaSharpView.Avalonia;
using SK = SkiaSharp;
using System.Windows.Input;
using LiveChartsCore.SkiaSharpView.Avalonia.SourceGenerator;
namespace LiveChartsCore.SkiaSharpView.Avalonia
{
    /// <summary>
    /// Ties this wrapper to the open generic LineSeries&lt;,,&gt; and names CircleGeometry as the
    /// TVisual argument.
    /// </summary>
    [global::LiveChartsCore.Generators.XamlClass(typeof(LineSeries<,,>), TVisual = typeof(global::LiveChartsCore.SkiaSharpView.Drawing.Geometries.CircleGeometry))]
    public class XamlLineSeries<TModel,TVisual,TLabel> : XamlSeries, ILineSeries, IStrokedAndFilled, IErrorSeries, LiveChartsCore.Generators.IXamlWrapper<LineSeries<TModel, TVisual, TLabel>>
        where TVisual : BoundedDrawnGeometry, new()
        where TLabel : BaseLabelGeometry, new()
    {
        /// <summary>
        /// The one wrapped series behind this wrapper. It is readonly, so it is created with the
        /// wrapper and never replaced. Every mirrored getter, forwarded member, event accessor and
        /// command bridge targets this instance.
        /// </summary>
        private readonly LineSeries<TModel, TVisual, TLabel> _baseType = new LineSeries<TModel, TVisual, TLabel>();
        /// <summary>
        /// Names of the command properties whose bridge handler is already attached to _baseType.
        /// Names are only added, never removed, so each command property subscribes at most once
        /// per wrapper, however often it is reassigned.
        /// </summary>
        private HashSet<string> _setCommands = new HashSet<string>();
        /// <summary>
        /// Static, so each closed combination of TModel, TVisual and TLabel gets its own instance.
        /// It is created in the static constructor and only read there, to supply property
        /// defaults.
        /// </summary>
        private static readonly LineSeries<TModel, TVisual, TLabel> _defaultLineSeries;
        /// <summary>
        /// Each property is registered against the closed generic wrapper type. Different type
        /// arguments therefore get separate property objects with separate defaults.
        /// </summary>
        public static readonly AvaloniaProperty<double> GeometrySizeProperty;
        public static readonly AvaloniaProperty<double> LineSmoothnessProperty;
        public static readonly AvaloniaProperty<bool> EnableNullSplittingProperty;
        public static readonly AvaloniaProperty<LiveChartsCore.Painting.Paint> GeometryFillProperty;
        public static readonly AvaloniaProperty<LiveChartsCore.Painting.Paint> GeometryStrokeProperty;
        public static readonly AvaloniaProperty<bool> ShowErrorProperty;
        public static readonly AvaloniaProperty<LiveChartsCore.Painting.Paint> ErrorPaintProperty;
        public static readonly AvaloniaProperty<LiveChartsCore.Painting.Paint> StrokeProperty;
        public static readonly AvaloniaProperty<LiveChartsCore.Painting.Paint> FillProperty;
        public static readonly AvaloniaProperty<int> ScalesXAtProperty;
        public static readonly AvaloniaProperty<int> ScalesYAtProperty;
        public static readonly AvaloniaProperty<LiveChartsCore.Measure.DataLabelsPosition> DataLabelsPositionProperty;
        public static readonly AvaloniaProperty<LiveChartsCore.Drawing.LvcPoint?> DataLabelsTranslateProperty;
        public static readonly AvaloniaProperty<Func<LiveChartsCore.Kernel.ChartPoint, string>> XToolTipLabelFormatterProperty;
        public static readonly AvaloniaProperty<Func<LiveChartsCore.Kernel.ChartPoint, string>> YToolTipLabelFormatterProperty;
        public static readonly AvaloniaProperty<LiveChartsCore.Measure.ClipMode> ClippingModeProperty;
        public static readonly AvaloniaProperty<LiveChartsCore.Kernel.SeriesProperties> SeriesPropertiesProperty;
        public static readonly AvaloniaProperty<string> SeriesNameProperty;
        public static readonly AvaloniaProperty<object> ValuesProperty;
        public static readonly AvaloniaProperty<double> PivotProperty;
        public static readonly AvaloniaProperty<Func<TModel, int, LiveChartsCore.Kernel.Coordinate>> MappingProperty;
        public static readonly AvaloniaProperty<string> GeometrySvgProperty;
        public static readonly AvaloniaProperty<int> ZIndexProperty;
        public static readonly AvaloniaProperty<Func<LiveChartsCore.Kernel.ChartPoint, string>> DataLabelsFormatterProperty;
        public static readonly AvaloniaProperty<bool> IsHoverableProperty;
        public static readonly AvaloniaProperty<bool> IsVisibleAtLegendProperty;
        public static readonly AvaloniaProperty<LiveChartsCore.Drawing.LvcPoint> DataPaddingProperty;
        public static readonly AvaloniaProperty<TimeSpan?> AnimationsSpeedProperty;
        public static readonly AvaloniaProperty<Func<float, float>> EasingFunctionProperty;
        public static readonly AvaloniaProperty<double> MiniatureShapeSizeProperty;
        public static readonly AvaloniaProperty<double> MiniatureStrokeThicknessProperty;
        public static readonly AvaloniaProperty<bool> ShowDataLabelsProperty;
        public static readonly AvaloniaProperty<LiveChartsCore.Painting.Paint> DataLabelsPaintProperty;
        public static readonly AvaloniaProperty<double> DataLabelsSizeProperty;
        public static readonly AvaloniaProperty<double> DataLabelsRotationProperty;
        public static readonly AvaloniaProperty<LiveChartsCore.Drawing.Padding> DataLabelsPaddingProperty;
        public static readonly AvaloniaProperty<double> DataLabelsMaxWidthProperty;
        public static readonly AvaloniaProperty<object> TagProperty;
        public static readonly AvaloniaProperty<bool> IsVisibleProperty;
        /// <summary>
        /// Command properties have no counterpart on the wrapped series. Their values exist only in
        /// the Avalonia property store, where the bridge handlers read them.
        /// </summary>
        public static readonly AvaloniaProperty<global::System.Windows.Input.ICommand> PointMeasuredCommandProperty;
        public static readonly AvaloniaProperty<global::System.Windows.Input.ICommand> PointCreatedCommandProperty;
        public static readonly AvaloniaProperty<global::System.Windows.Input.ICommand> DataPointerDownCommandProperty;
        public static readonly AvaloniaProperty<global::System.Windows.Input.ICommand> ChartPointPointerHoverCommandProperty;
        public static readonly AvaloniaProperty<global::System.Windows.Input.ICommand> ChartPointPointerHoverLostCommandProperty;
        public static readonly AvaloniaProperty<global::System.Windows.Input.ICommand> ChartPointPointerDownCommandProperty;
        public static readonly AvaloniaProperty<global::System.Windows.Input.ICommand> PropertyChangedCommandProperty;
        /// <summary>
        /// The base class reaches the wrapped series through this override. It returns the same
        /// instance as WrappedObject, so both paths lead to one series.
        /// </summary>
        protected override ISeries WrappedSeries => _baseType;

        /// <summary>
        /// Gives direct access to the wrapped series. Writes made through this reference skip the
        /// Avalonia properties: public getters show the new value while GetValue still returns the
        /// old one. A later SetValue of that old value then raises no change and copies nothing.
        /// </summary>
        LineSeries<TModel, TVisual, TLabel> LiveChartsCore.Generators.IXamlWrapper<LineSeries<TModel, TVisual, TLabel>>.WrappedObject => _baseType;

        /// <summary>
        /// Writes go through the interface straight to the wrapped series and skip the Avalonia
        /// property of the same name. XToolTipLabelFormatterProperty and any binding on it never
        /// see these writes.
        /// </summary>
        Func<LiveChartsCore.Kernel.ChartPoint, string> ICartesianSeries.XToolTipLabelFormatter { get => ((ICartesianSeries)_baseType).XToolTipLabelFormatter; set => ((ICartesianSeries)_baseType).XToolTipLabelFormatter = value; }
        Func<LiveChartsCore.Kernel.ChartPoint, string> ICartesianSeries.YToolTipLabelFormatter { get => ((ICartesianSeries)_baseType).YToolTipLabelFormatter; set => ((ICartesianSeries)_baseType).YToolTipLabelFormatter = value; }
        /// <summary>
        /// Same pass-through pattern as the formatter members: writes through IInternalSeries reach
        /// the wrapped series and leave SeriesPropertiesProperty unchanged.
        /// </summary>
        SeriesProperties IInternalSeries.SeriesProperties { get => ((IInternalSeries)_baseType).SeriesProperties; set => ((IInternalSeries)_baseType).SeriesProperties = value; }
        /// <summary>
        /// This member is typed IEnumerable and forwards both ways without ValuesMap. The public
        /// Values below is typed object and goes through ValuesProperty and ValuesMap.
        /// </summary>
        System.Collections.IEnumerable ISeries.Values { get => ((ISeries)_baseType).Values; set => ((ISeries)_baseType).Values = value; }
        /// <summary>
        /// SeriesId has no Avalonia property. It is stored only on the wrapped series.
        /// </summary>
        int ISeries.SeriesId { get => ((ISeries)_baseType).SeriesId; set => ((ISeries)_baseType).SeriesId = value; }
        /// <summary>
        /// Read-only pass-through; the wrapped series decides whether pointer-down needs a
        /// closest-point search.
        /// </summary>
        bool ISeries.RequiresFindClosestOnPointerDown => ((ISeries)_baseType).RequiresFindClosestOnPointerDown;
        Func<LiveChartsCore.Kernel.ChartPoint, string> ISeries.DataLabelsFormatter { get => ((ISeries)_baseType).DataLabelsFormatter; set => ((ISeries)_baseType).DataLabelsFormatter = value; }
        /// <summary>
        /// Returns the wrapped series' data factory. No Avalonia property exists for it.
        /// </summary>
        public DataFactory<TModel> DataFactory => _baseType.DataFactory;

        /// <summary>
        /// Returns the dictionary held by the wrapped series, so states added through this wrapper
        /// land on that series.
        /// </summary>
        public VisualStates.VisualStatesDictionary VisualStates => _baseType.VisualStates;

        /// <summary>
        /// Reports the wrapped series' ChartElementSource rather than anything belonging to this
        /// wrapper.
        /// </summary>
        ChartElement IChartElement.ChartElementSource => ((IChartElement)_baseType).ChartElementSource;

        /// <summary>
        /// Getters read back from the wrapped series, not from the Avalonia property, and setters
        /// only call SetValue. The wrapped series is updated in OnPropertyChanged. Setting a value
        /// equal to the property's current value raises no change, so nothing is copied again.
        /// </summary>
        public double GeometrySize { get => _baseType.GeometrySize; set => SetValue(GeometrySizeProperty, value); }
        public double LineSmoothness { get => _baseType.LineSmoothness; set => SetValue(LineSmoothnessProperty, value); }
        public bool EnableNullSplitting { get => _baseType.EnableNullSplitting; set => SetValue(EnableNullSplittingProperty, value); }
        public LiveChartsCore.Painting.Paint GeometryFill { get => _baseType.GeometryFill; set => SetValue(GeometryFillProperty, value); }
        public LiveChartsCore.Painting.Paint GeometryStroke { get => _baseType.GeometryStroke; set => SetValue(GeometryStrokeProperty, value); }
        public bool ShowError { get => _baseType.ShowError; set => SetValue(ShowErrorProperty, value); }
        public LiveChartsCore.Painting.Paint ErrorPaint { get => _baseType.ErrorPaint; set => SetValue(ErrorPaintProperty, value); }
        public LiveChartsCore.Painting.Paint Stroke { get => _baseType.Stroke; set => SetValue(StrokeProperty, value); }
        public LiveChartsCore.Painting.Paint Fill { get => _baseType.Fill; set => SetValue(FillProperty, value); }
        public int ScalesXAt { get => _baseType.ScalesXAt; set => SetValue(ScalesXAtProperty, value); }
        public int ScalesYAt { get => _baseType.ScalesYAt; set => SetValue(ScalesYAtProperty, value); }
        public LiveChartsCore.Measure.DataLabelsPosition DataLabelsPosition { get => _baseType.DataLabelsPosition; set => SetValue(DataLabelsPositionProperty, value); }
        /// <summary>
        /// The getter reads the wrapped series' translation, so a null here means the wrapped
        /// series currently holds null.
        /// </summary>
        public LiveChartsCore.Drawing.LvcPoint? DataLabelsTranslate { get => _baseType.DataLabelsTranslate; set => SetValue(DataLabelsTranslateProperty, value); }
        /// <summary>
        /// The getter casts the wrapped series' typed formatter back to the untyped delegate type
        /// used by the property and the interfaces.
        /// </summary>
        public Func<LiveChartsCore.Kernel.ChartPoint, string> XToolTipLabelFormatter { get => (Func<LiveChartsCore.Kernel.ChartPoint, string>)_baseType.XToolTipLabelFormatter; set => SetValue(XToolTipLabelFormatterProperty, value); }
        public Func<LiveChartsCore.Kernel.ChartPoint, string> YToolTipLabelFormatter { get => (Func<LiveChartsCore.Kernel.ChartPoint, string>)_baseType.YToolTipLabelFormatter; set => SetValue(YToolTipLabelFormatterProperty, value); }
        public LiveChartsCore.Measure.ClipMode ClippingMode { get => _baseType.ClippingMode; set => SetValue(ClippingModeProperty, value); }
        public SeriesProperties SeriesProperties { get => _baseType.SeriesProperties; set => SetValue(SeriesPropertiesProperty, value); }
        /// <summary>
        /// SeriesName feeds the wrapped series' Name. The wrapper's own Name is a separate member,
        /// written only through the explicit ISeries.Name further down.
        /// </summary>
        public string SeriesName { get => _baseType.Name; set => SetValue(SeriesNameProperty, value); }
        /// <summary>
        /// The getter reads the wrapped series' Values. That value is set inside ValuesMap, not by
        /// a direct assignment from this setter.
        /// </summary>
        public object Values { get => _baseType.Values; set => SetValue(ValuesProperty, value); }
        public double Pivot { get => _baseType.Pivot; set => SetValue(PivotProperty, value); }
        public Func<TModel, int, LiveChartsCore.Kernel.Coordinate> Mapping { get => _baseType.Mapping; set => SetValue(MappingProperty, value); }
        public string GeometrySvg { get => _baseType.GeometrySvg; set => SetValue(GeometrySvgProperty, value); }
        public int ZIndex { get => _baseType.ZIndex; set => SetValue(ZIndexProperty, value); }
        /// <summary>
        /// Same cast pattern as the tooltip formatters: typed on the wrapped series, untyped on the
        /// wrapper.
        /// </summary>
        public Func<LiveChartsCore.Kernel.ChartPoint, string> DataLabelsFormatter { get => (Func<LiveChartsCore.Kernel.ChartPoint, string>)_baseType.DataLabelsFormatter; set => SetValue(DataLabelsFormatterProperty, value); }
        public bool IsHoverable { get => _baseType.IsHoverable; set => SetValue(IsHoverableProperty, value); }
        public bool IsVisibleAtLegend { get => _baseType.IsVisibleAtLegend; set => SetValue(IsVisibleAtLegendProperty, value); }
        public LiveChartsCore.Drawing.LvcPoint DataPadding { get => _baseType.DataPadding; set => SetValue(DataPaddingProperty, value); }
        public TimeSpan? AnimationsSpeed { get => _baseType.AnimationsSpeed; set => SetValue(AnimationsSpeedProperty, value); }
        public Func<float, float> EasingFunction { get => _baseType.EasingFunction; set => SetValue(EasingFunctionProperty, value); }
        public double MiniatureShapeSize { get => _baseType.MiniatureShapeSize; set => SetValue(MiniatureShapeSizeProperty, value); }
        public double MiniatureStrokeThickness { get => _baseType.MiniatureStrokeThickness; set => SetValue(MiniatureStrokeThicknessProperty, value); }
        public bool ShowDataLabels { get => _baseType.ShowDataLabels; set => SetValue(ShowDataLabelsProperty, value); }
        public LiveChartsCore.Painting.Paint DataLabelsPaint { get => _baseType.DataLabelsPaint; set => SetValue(DataLabelsPaintProperty, value); }
        public double DataLabelsSize { get => _baseType.DataLabelsSize; set => SetValue(DataLabelsSizeProperty, value); }
        public double DataLabelsRotation { get => _baseType.DataLabelsRotation; set => SetValue(DataLabelsRotationProperty, value); }
        public LiveChartsCore.Drawing.Padding DataLabelsPadding { get => _baseType.DataLabelsPadding; set => SetValue(DataLabelsPaddingProperty, value); }
        public double DataLabelsMaxWidth { get => _baseType.DataLabelsMaxWidth; set => SetValue(DataLabelsMaxWidthProperty, value); }
        /// <summary>
        /// Tag is mirrored like any other setting, so the wrapped series carries the same object
        /// the wrapper was given.
        /// </summary>
        public object Tag { get => _baseType.Tag; set => SetValue(TagProperty, value); }
        public bool IsVisible { get => _baseType.IsVisible; set => SetValue(IsVisibleProperty, value); }
        /// <summary>
        /// Event accessors add and remove handlers directly on the wrapped series' event. Handlers
        /// attached here and the command bridge share one invocation list.
        /// </summary>
        public event Action<ChartPoint<TModel,TVisual,TLabel>> PointMeasured { add => _baseType.PointMeasured += value; remove => _baseType.PointMeasured -= value; }
        /// <summary>
        /// Unlike the mirrored settings, command getters read the Avalonia value itself, because
        /// the wrapped series has nowhere to hold a command.
        /// </summary>
        public ICommand PointMeasuredCommand { get => (ICommand)GetValue(PointMeasuredCommandProperty); set => SetValue(PointMeasuredCommandProperty, value); }
        public event Action<ChartPoint<TModel,TVisual,TLabel>> PointCreated { add => _baseType.PointCreated += value; remove => _baseType.PointCreated -= value; }
        public ICommand PointCreatedCommand { get => (ICommand)GetValue(PointCreatedCommandProperty); set => SetValue(PointCreatedCommandProperty, value); }
        /// <summary>
        /// The handler receives the chart view and the whole set of points; the command bridge
        /// packs these two into one parameter.
        /// </summary>
        public event ChartPointsHandler<TModel,TVisual,TLabel> DataPointerDown { add => _baseType.DataPointerDown += value; remove => _baseType.DataPointerDown -= value; }
        public ICommand DataPointerDownCommand { get => (ICommand)GetValue(DataPointerDownCommandProperty); set => SetValue(DataPointerDownCommandProperty, value); }
        public event ChartPointHandler<TModel,TVisual,TLabel> ChartPointPointerHover { add => _baseType.ChartPointPointerHover += value; remove => _baseType.ChartPointPointerHover -= value; }
        public ICommand ChartPointPointerHoverCommand { get => (ICommand)GetValue(ChartPointPointerHoverCommandProperty); set => SetValue(ChartPointPointerHoverCommandProperty, value); }
        public event ChartPointHandler<TModel,TVisual,TLabel> ChartPointPointerHoverLost { add => _baseType.ChartPointPointerHoverLost += value; remove => _baseType.ChartPointPointerHoverLost -= value; }
        public ICommand ChartPointPointerHoverLostCommand { get => (ICommand)GetValue(ChartPointPointerHoverLostCommandProperty); set => SetValue(ChartPointPointerHoverLostCommandProperty, value); }
        public event ChartPointHandler<TModel,TVisual,TLabel> ChartPointPointerDown { add => _baseType.ChartPointPointerDown += value; remove => _baseType.ChartPointPointerDown -= value; }
        public ICommand ChartPointPointerDownCommand { get => (ICommand)GetValue(ChartPointPointerDownCommandProperty); set => SetValue(ChartPointPointerDownCommandProperty, value); }
        /// <summary>
        /// Subscribers receive the wrapped series' own PropertyChanged notifications, not the
        /// Avalonia property changes of this wrapper.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged { add => _baseType.PropertyChanged += value; remove => _baseType.PropertyChanged -= value; }
        public ICommand PropertyChangedCommand { get => (ICommand)GetValue(PropertyChangedCommandProperty); set => SetValue(PropertyChangedCommandProperty, value); }
        /// <summary>
        /// Chart-engine calls are forwarded unchanged. Measuring, drawing, bounds, tooltips and hit
        /// testing all run on the wrapped series, whose state the Avalonia properties feed.
        /// </summary>
        public void Invalidate(Chart chart) => _baseType.Invalidate(chart);
        public IDrawnElement GetMiniatureGeometry(ChartPoint point) => _baseType.GetMiniatureGeometry(point);
        public void SoftDeleteOrDispose(IChartView chart) => _baseType.SoftDeleteOrDispose(chart);
        public void RemoveFromUI(Chart chart) => _baseType.RemoveFromUI(chart);
        public SeriesBounds GetBounds(LiveChartsCore.Chart chart, ICartesianAxis secondaryAxis, ICartesianAxis primaryAxis) => _baseType.GetBounds(chart, secondaryAxis, primaryAxis);
        public string GetPrimaryToolTipText(ChartPoint point) => _baseType.GetPrimaryToolTipText(point);
        public string GetSecondaryToolTipText(ChartPoint point) => _baseType.GetSecondaryToolTipText(point);
        public int GetStackGroup() => _baseType.GetStackGroup();
        public void RestartAnimations() => _baseType.RestartAnimations();
        public string GetDataLabelText(ChartPoint point) => _baseType.GetDataLabelText(point);
        /// <summary>
        /// Converts through the wrapped series, so the typed point uses the same TModel, TVisual
        /// and TLabel as this wrapper.
        /// </summary>
        public ChartPoint<TModel, TVisual, TLabel> ConvertToTypedChartPoint(ChartPoint point) => _baseType.ConvertToTypedChartPoint(point);
        public void RemoveOldPaints(IChartView chart) => _baseType.RemoveOldPaints(chart);
        /// <summary>
        /// Explicit ISeries members forward through an interface cast, so the wrapped series' own
        /// explicit implementations are the ones called.
        /// </summary>
        IEnumerable<ChartPoint> ISeries.Fetch(Chart chart) => ((ISeries)_baseType).Fetch(chart);
        IEnumerable<ChartPoint> ISeries.FindHitPoints(Chart chart, LvcPoint pointerPosition, FindingStrategy strategy, FindPointFor findPointFor) => ((ISeries)_baseType).FindHitPoints(chart, pointerPosition, strategy, findPointFor);
        void ISeries.OnPointerEnter(ChartPoint point) => ((ISeries)_baseType).OnPointerEnter(point);
        void ISeries.OnPointerLeft(ChartPoint point) => ((ISeries)_baseType).OnPointerLeft(point);
        void ISeries.OnDataPointerDown(IChartView chart, System.Collections.Generic.IEnumerable<ChartPoint> points, LvcPoint pointer) => ((ISeries)_baseType).OnDataPointerDown(chart, points, pointer);
        /// <summary>
        /// Avalonia calls this after a property's stored value has changed, never for a write equal
        /// to the current value. Base handling runs first, then the change is pushed into the
        /// wrapped series. Properties with no case in the switch, including any from the base
        /// class, pass through without effect.
        /// </summary>
        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);
            // The switch keys on the registered name. Every property here was registered with
            // nameof of its CLR property, so the registered name and the case label match.
            MapChangeToBaseType(change.Property.Name);
        }

        /// <summary>
        /// Copies the current value of one named property into the wrapped series, or attaches a
        /// command bridge. It rereads the value with GetValue instead of taking it from the change
        /// arguments, so it sees the store as it is at the moment of the call. A null name (the
        /// default argument) or an unknown name matches no case and does nothing.
        /// </summary>
        private void MapChangeToBaseType(string propertyName = null)
        {
            switch (propertyName)
            {
                // Each case copies the current Avalonia value into the matching member of the
                // wrapped series.
                case nameof(GeometrySize):
                    // These casts unbox values whose type is fixed by the registered property
                    // type. A double property always holds a double, so the value-type casts never
                    // meet null.
                    _baseType.GeometrySize = (double)GetValue(GeometrySizeProperty);
                    break;
                case nameof(LineSmoothness):
                    _baseType.LineSmoothness = (double)GetValue(LineSmoothnessProperty);
                    break;
                case nameof(EnableNullSplitting):
                    _baseType.EnableNullSplitting = (bool)GetValue(EnableNullSplittingProperty);
                    break;
                case nameof(GeometryFill):
                    _baseType.GeometryFill = (LiveChartsCore.Painting.Paint)GetValue(GeometryFillProperty);
                    break;
                case nameof(GeometryStroke):
                    _baseType.GeometryStroke = (LiveChartsCore.Painting.Paint)GetValue(GeometryStrokeProperty);
                    break;
                case nameof(ShowError):
                    _baseType.ShowError = (bool)GetValue(ShowErrorProperty);
                    break;
                case nameof(ErrorPaint):
                    _baseType.ErrorPaint = (LiveChartsCore.Painting.Paint)GetValue(ErrorPaintProperty);
                    break;
                case nameof(Stroke):
                    _baseType.Stroke = (LiveChartsCore.Painting.Paint)GetValue(StrokeProperty);
                    break;
                case nameof(Fill):
                    _baseType.Fill = (LiveChartsCore.Painting.Paint)GetValue(FillProperty);
                    break;
                case nameof(ScalesXAt):
                    _baseType.ScalesXAt = (int)GetValue(ScalesXAtProperty);
                    break;
                case nameof(ScalesYAt):
                    _baseType.ScalesYAt = (int)GetValue(ScalesYAtProperty);
                    break;
                case nameof(DataLabelsPosition):
                    _baseType.DataLabelsPosition = (LiveChartsCore.Measure.DataLabelsPosition)GetValue(DataLabelsPositionProperty);
                    break;
                case nameof(DataLabelsTranslate):
                    // A null stored value unboxes to a null LvcPoint? and is assigned as it is.
                    _baseType.DataLabelsTranslate = (LiveChartsCore.Drawing.LvcPoint?)GetValue(DataLabelsTranslateProperty);
                    break;
                // The cast from object is checked at run time. Null passes
                // through as null. A delegate whose type cannot be converted to the typed
                // formatter throws InvalidCastException here, inside the property-change
                // notification.
                case nameof(XToolTipLabelFormatter):
                    _baseType.XToolTipLabelFormatter = (Func<ChartPoint<TModel,TVisual,TLabel>, string>)GetValue(XToolTipLabelFormatterProperty);
                    break;
                case nameof(YToolTipLabelFormatter):
                    _baseType.YToolTipLabelFormatter = (Func<ChartPoint<TModel,TVisual,TLabel>, string>)GetValue(YToolTipLabelFormatterProperty);
                    break;
                case nameof(ClippingMode):
                    _baseType.ClippingMode = (LiveChartsCore.Measure.ClipMode)GetValue(ClippingModeProperty);
                    break;
                case nameof(SeriesProperties):
                    _baseType.SeriesProperties = (SeriesProperties)GetValue(SeriesPropertiesProperty);
                    break;
                case nameof(SeriesName):
                    // The only place SeriesNameProperty reaches the wrapped series, through its
                    // Name member.
                    _baseType.Name = (string)GetValue(SeriesNameProperty);
                    break;
                case nameof(Values):
                    // Values is not cast and assigned like the other settings. The raw object from
                    // the property store is handed to ValuesMap instead.
                    ValuesMap(GetValue(ValuesProperty));
                    break;
                case nameof(Pivot):
                    _baseType.Pivot = (double)GetValue(PivotProperty);
                    break;
                case nameof(Mapping):
                    // This is a run-time cast from the stored object. Null passes through, and any
                    // delegate stored here already had to match the property's declared Func type.
                    _baseType.Mapping = (Func<TModel, int, LiveChartsCore.Kernel.Coordinate>)GetValue(MappingProperty);
                    break;
                case nameof(GeometrySvg):
                    _baseType.GeometrySvg = (string)GetValue(GeometrySvgProperty);
                    break;
                case nameof(ZIndex):
                    _baseType.ZIndex = (int)GetValue(ZIndexProperty);
                    break;
                case nameof(DataLabelsFormatter):
                    // Same run-time cast as the tooltip formatters: the untyped property value
                    // becomes the wrapped series' typed formatter.
                    _baseType.DataLabelsFormatter = (Func<ChartPoint<TModel,TVisual,TLabel>, string>)GetValue(DataLabelsFormatterProperty);
                    break;
                case nameof(IsHoverable):
                    _baseType.IsHoverable = (bool)GetValue(IsHoverableProperty);
                    break;
                case nameof(IsVisibleAtLegend):
                    _baseType.IsVisibleAtLegend = (bool)GetValue(IsVisibleAtLegendProperty);
                    break;
                case nameof(DataPadding):
                    _baseType.DataPadding = (LiveChartsCore.Drawing.LvcPoint)GetValue(DataPaddingProperty);
                    break;
                case nameof(AnimationsSpeed):
                    // The nullable cast lets a null speed pass through to the wrapped series.
                    _baseType.AnimationsSpeed = (TimeSpan?)GetValue(AnimationsSpeedProperty);
                    break;
                case nameof(EasingFunction):
                    _baseType.EasingFunction = (Func<float, float>)GetValue(EasingFunctionProperty);
                    break;
                case nameof(MiniatureShapeSize):
                    _baseType.MiniatureShapeSize = (double)GetValue(MiniatureShapeSizeProperty);
                    break;
                case nameof(MiniatureStrokeThickness):
                    _baseType.MiniatureStrokeThickness = (double)GetValue(MiniatureStrokeThicknessProperty);
                    break;
                case nameof(ShowDataLabels):
                    _baseType.ShowDataLabels = (bool)GetValue(ShowDataLabelsProperty);
                    break;
                case nameof(DataLabelsPaint):
                    _baseType.DataLabelsPaint = (LiveChartsCore.Painting.Paint)GetValue(DataLabelsPaintProperty);
                    break;
                case nameof(DataLabelsSize):
                    _baseType.DataLabelsSize = (double)GetValue(DataLabelsSizeProperty);
                    break;
                case nameof(DataLabelsRotation):
                    _baseType.DataLabelsRotation = (double)GetValue(DataLabelsRotationProperty);
                    break;
                case nameof(DataLabelsPadding):
                    _baseType.DataLabelsPadding = (LiveChartsCore.Drawing.Padding)GetValue(DataLabelsPaddingProperty);
                    break;
                case nameof(DataLabelsMaxWidth):
                    _baseType.DataLabelsMaxWidth = (double)GetValue(DataLabelsMaxWidthProperty);
                    break;
                case nameof(Tag):
                    // No cast is needed because both the property and the wrapped member are
                    // object.
                    _baseType.Tag = GetValue(TagProperty);
                    break;
                case nameof(IsVisible):
                    _baseType.IsVisible = (bool)GetValue(IsVisibleProperty);
                    break;
                case nameof(PointMeasuredCommand):
                    // The first change of this command property attaches the bridge and records
                    // its name. Later changes, including setting it to null, break out here and
                    // only update the stored command. Example: assign A, then B, then null. There
                    // is still one handler, which runs A, then B, then returns early.
                    if (_setCommands.Contains(nameof(PointMeasuredCommand))) break; _setCommands.Add(nameof(PointMeasuredCommand));
                    // The handler reads PointMeasuredCommand through the property on each raise
                    // instead of capturing one command object. That is why reassigning the command
                    // needs no new subscription.
                    _baseType.PointMeasured += point =>
                    {
                        // This check is needed because the handler stays attached after the
                        // command property is cleared to null.
                        if (PointMeasuredCommand is null) return;
                        // This command receives the typed chart point itself.
                        // When CanExecute refuses, the event is dropped; it is neither queued nor
                        // retried.
                        if (!PointMeasuredCommand.CanExecute(point)) return;
                        PointMeasuredCommand.Execute(point);
                    };
                    break;
                case nameof(PointCreatedCommand):
                    if (_setCommands.Contains(nameof(PointCreatedCommand))) break; _setCommands.Add(nameof(PointCreatedCommand));
                    // Same one-time bridge as PointMeasuredCommand. The typed chart point goes to
                    // CanExecute and Execute unchanged.
                    _baseType.PointCreated += point =>
                    {
                        if (PointCreatedCommand is null) return;
                        if (!PointCreatedCommand.CanExecute(point)) return;
                        PointCreatedCommand.Execute(point);
                    };
                    break;
                case nameof(DataPointerDownCommand):
                    if (_setCommands.Contains(nameof(DataPointerDownCommand))) break; _setCommands.Add(nameof(DataPointerDownCommand));
                    // The event has two arguments, but ICommand takes a single parameter, so both
                    // are packed by CommandParameters.Create.
                    _baseType.DataPointerDown += (p, points) =>
                    {
                        if (DataPointerDownCommand is null) return;
                        // One parameter object is built per raise and given to both CanExecute and
                        // Execute, so the two calls see the same instance.
                        var param = LiveChartsCore.Generators.CommandParameters.Create(p, points);
                        if (!DataPointerDownCommand.CanExecute(param)) return;
                        DataPointerDownCommand.Execute(param);
                    };
                    break;
                case nameof(ChartPointPointerHoverCommand):
                    if (_setCommands.Contains(nameof(ChartPointPointerHoverCommand))) break; _setCommands.Add(nameof(ChartPointPointerHoverCommand));
                    // Hover bridge, attached once. It packs the chart view and the hovered point
                    // the same way as the pointer-down bridges.
                    _baseType.ChartPointPointerHover += (p, point) =>
                    {
                        if (ChartPointPointerHoverCommand is null) return;
                        var param = LiveChartsCore.Generators.CommandParameters.Create(p, point);
                        if (!ChartPointPointerHoverCommand.CanExecute(param)) return;
                        ChartPointPointerHoverCommand.Execute(param);
                    };
                    break;
                case nameof(ChartPointPointerHoverLostCommand):
                    if (_setCommands.Contains(nameof(ChartPointPointerHoverLostCommand))) break; _setCommands.Add(nameof(ChartPointPointerHoverLostCommand));
                    // Hover-lost bridge, attached once. Clearing the command silences it without
                    // detaching the handler.
                    _baseType.ChartPointPointerHoverLost += (p, point) =>
                    {
                        if (ChartPointPointerHoverLostCommand is null) return;
                        var param = LiveChartsCore.Generators.CommandParameters.Create(p, point);
                        if (!ChartPointPointerHoverLostCommand.CanExecute(param)) return;
                        ChartPointPointerHoverLostCommand.Execute(param);
                    };
                    break;
                case nameof(ChartPointPointerDownCommand):
                    if (_setCommands.Contains(nameof(ChartPointPointerDownCommand))) break; _setCommands.Add(nameof(ChartPointPointerDownCommand));
                    // Single-point pointer-down bridge, attached once. It is separate from
                    // DataPointerDownCommand, which receives a set of points.
                    _baseType.ChartPointPointerDown += (p, point) =>
                    {
                        if (ChartPointPointerDownCommand is null) return;
                        var param = LiveChartsCore.Generators.CommandParameters.Create(p, point);
                        if (!ChartPointPointerDownCommand.CanExecute(param)) return;
                        ChartPointPointerDownCommand.Execute(param);
                    };
                    break;
                case nameof(PropertyChangedCommand):
                    // Written as a block instead of an early break, with the same effect: at most
                    // one subscription per wrapper.
                    if (!_setCommands.Contains(nameof(PropertyChangedCommand)))
                    {
                        _setCommands.Add(nameof(PropertyChangedCommand));
                        _baseType.PropertyChanged += (s, e) =>
                        {
                            if (PropertyChangedCommand is null) return;
                            // Packs the sender and event arguments of the wrapped series'
                            // PropertyChanged into one command parameter.
                            var param = LiveChartsCore.Generators.CommandParameters.Create(s, e);
                            if (!PropertyChangedCommand.CanExecute(param)) return;
                            PropertyChangedCommand.Execute(param);
                        };
                    }
                    break;
            }
        }
        /// <summary>
        /// Writes to this wrapper's own Name, not to the wrapped series' Name, which is fed only
        /// from SeriesName.
        /// </summary>
        string ISeries.Name { set => Name = value; }

        /// <summary>
        /// No initial copying happens here. Until a property changes, getters return the wrapped
        /// series' own values and GetValue returns the defaults read from _defaultLineSeries.
        /// </summary>
        public XamlLineSeries() : base() { }
        /// <summary>
        /// Runs once per closed generic type, before first use. It creates the defaults source
        /// first because each registration after the command block reads its default from it. Every
        /// property is registered with inherits set to true and OneWay as the default binding mode.
        /// </summary>
        static XamlLineSeries()
        {
            // A separate series used only to read default values. The shown code never attaches it
            // to a chart or changes it.
            _defaultLineSeries = new LineSeries<TModel, TVisual, TLabel>();
            // Command properties default to null, and no bridge exists for a command until its
            // property is first changed.
            PointMeasuredCommandProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, ICommand>(nameof(PointMeasuredCommand), null, true, global::Avalonia.Data.BindingMode.OneWay);
            PointCreatedCommandProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, ICommand>(nameof(PointCreatedCommand), null, true, global::Avalonia.Data.BindingMode.OneWay);
            DataPointerDownCommandProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, ICommand>(nameof(DataPointerDownCommand), null, true, global::Avalonia.Data.BindingMode.OneWay);
            ChartPointPointerHoverCommandProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, ICommand>(nameof(ChartPointPointerHoverCommand), null, true, global::Avalonia.Data.BindingMode.OneWay);
            ChartPointPointerHoverLostCommandProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, ICommand>(nameof(ChartPointPointerHoverLostCommand), null, true, global::Avalonia.Data.BindingMode.OneWay);
            ChartPointPointerDownCommandProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, ICommand>(nameof(ChartPointPointerDownCommand), null, true, global::Avalonia.Data.BindingMode.OneWay);
            PropertyChangedCommandProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, ICommand>(nameof(PropertyChangedCommand), null, true, global::Avalonia.Data.BindingMode.OneWay);

            // Each default comes from _defaultLineSeries, so a property left unset in XAML reports
            // the value a new LineSeries starts with.
            GeometrySizeProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, double>(nameof(GeometrySize), _defaultLineSeries.GeometrySize, true, global::Avalonia.Data.BindingMode.OneWay);
            LineSmoothnessProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, double>(nameof(LineSmoothness), _defaultLineSeries.LineSmoothness, true, global::Avalonia.Data.BindingMode.OneWay);
            EnableNullSplittingProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, bool>(nameof(EnableNullSplitting), _defaultLineSeries.EnableNullSplitting, true, global::Avalonia.Data.BindingMode.OneWay);
            GeometryFillProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, LiveChartsCore.Painting.Paint>(nameof(GeometryFill), _defaultLineSeries.GeometryFill, true, global::Avalonia.Data.BindingMode.OneWay);
            GeometryStrokeProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, LiveChartsCore.Painting.Paint>(nameof(GeometryStroke), _defaultLineSeries.GeometryStroke, true, global::Avalonia.Data.BindingMode.OneWay);
            ShowErrorProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, bool>(nameof(ShowError), _defaultLineSeries.ShowError, true, global::Avalonia.Data.BindingMode.OneWay);
            ErrorPaintProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, LiveChartsCore.Painting.Paint>(nameof(ErrorPaint), _defaultLineSeries.ErrorPaint, true, global::Avalonia.Data.BindingMode.OneWay);
            StrokeProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, LiveChartsCore.Painting.Paint>(nameof(Stroke), _defaultLineSeries.Stroke, true, global::Avalonia.Data.BindingMode.OneWay);
            FillProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, LiveChartsCore.Painting.Paint>(nameof(Fill), _defaultLineSeries.Fill, true, global::Avalonia.Data.BindingMode.OneWay);
            ScalesXAtProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, int>(nameof(ScalesXAt), _defaultLineSeries.ScalesXAt, true, global::Avalonia.Data.BindingMode.OneWay);
            ScalesYAtProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, int>(nameof(ScalesYAt), _defaultLineSeries.ScalesYAt, true, global::Avalonia.Data.BindingMode.OneWay);
            DataLabelsPositionProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, LiveChartsCore.Measure.DataLabelsPosition>(nameof(DataLabelsPosition), _defaultLineSeries.DataLabelsPosition, true, global::Avalonia.Data.BindingMode.OneWay);
            DataLabelsTranslateProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, LiveChartsCore.Drawing.LvcPoint?>(nameof(DataLabelsTranslate), _defaultLineSeries.DataLabelsTranslate, true, global::Avalonia.Data.BindingMode.OneWay);
            // The typed default formatter is cast to the untyped Func<ChartPoint, string> to fit
            // the property type; a null default stays null.
            XToolTipLabelFormatterProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, Func<LiveChartsCore.Kernel.ChartPoint, string>>(nameof(XToolTipLabelFormatter), (Func<LiveChartsCore.Kernel.ChartPoint, string>)_defaultLineSeries.XToolTipLabelFormatter, true, global::Avalonia.Data.BindingMode.OneWay);
            YToolTipLabelFormatterProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, Func<LiveChartsCore.Kernel.ChartPoint, string>>(nameof(YToolTipLabelFormatter), (Func<LiveChartsCore.Kernel.ChartPoint, string>)_defaultLineSeries.YToolTipLabelFormatter, true, global::Avalonia.Data.BindingMode.OneWay);
            ClippingModeProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, LiveChartsCore.Measure.ClipMode>(nameof(ClippingMode), _defaultLineSeries.ClippingMode, true, global::Avalonia.Data.BindingMode.OneWay);
            SeriesPropertiesProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, LiveChartsCore.Kernel.SeriesProperties>(nameof(SeriesProperties), _defaultLineSeries.SeriesProperties, true, global::Avalonia.Data.BindingMode.OneWay);
            // SeriesName takes its default from the Name of the defaults series, matching the
            // mapping used in MapChangeToBaseType.
            SeriesNameProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, string>(nameof(SeriesName), _defaultLineSeries.Name, true, global::Avalonia.Data.BindingMode.OneWay);
            // Values is registered as object, so any value can be bound here; its handling after a
            // change is left to ValuesMap.
            ValuesProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, object>(nameof(Values), _defaultLineSeries.Values, true, global::Avalonia.Data.BindingMode.OneWay);
            PivotProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, double>(nameof(Pivot), _defaultLineSeries.Pivot, true, global::Avalonia.Data.BindingMode.OneWay);
            MappingProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, Func<TModel, int, LiveChartsCore.Kernel.Coordinate>>(nameof(Mapping), _defaultLineSeries.Mapping, true, global::Avalonia.Data.BindingMode.OneWay);
            GeometrySvgProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, string>(nameof(GeometrySvg), _defaultLineSeries.GeometrySvg, true, global::Avalonia.Data.BindingMode.OneWay);
            ZIndexProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, int>(nameof(ZIndex), _defaultLineSeries.ZIndex, true, global::Avalonia.Data.BindingMode.OneWay);
            // Same default cast as the tooltip formatters, from the typed formatter to the untyped
            // property type.
            DataLabelsFormatterProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, Func<LiveChartsCore.Kernel.ChartPoint, string>>(nameof(DataLabelsFormatter), (Func<LiveChartsCore.Kernel.ChartPoint, string>)_defaultLineSeries.DataLabelsFormatter, true, global::Avalonia.Data.BindingMode.OneWay);
            IsHoverableProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, bool>(nameof(IsHoverable), _defaultLineSeries.IsHoverable, true, global::Avalonia.Data.BindingMode.OneWay);
            IsVisibleAtLegendProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, bool>(nameof(IsVisibleAtLegend), _defaultLineSeries.IsVisibleAtLegend, true, global::Avalonia.Data.BindingMode.OneWay);
            DataPaddingProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, LiveChartsCore.Drawing.LvcPoint>(nameof(DataPadding), _defaultLineSeries.DataPadding, true, global::Avalonia.Data.BindingMode.OneWay);
            AnimationsSpeedProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, TimeSpan?>(nameof(AnimationsSpeed), _defaultLineSeries.AnimationsSpeed, true, global::Avalonia.Data.BindingMode.OneWay);
            EasingFunctionProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, Func<float, float>>(nameof(EasingFunction), _defaultLineSeries.EasingFunction, true, global::Avalonia.Data.BindingMode.OneWay);
            MiniatureShapeSizeProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, double>(nameof(MiniatureShapeSize), _defaultLineSeries.MiniatureShapeSize, true, global::Avalonia.Data.BindingMode.OneWay);
            MiniatureStrokeThicknessProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, double>(nameof(MiniatureStrokeThickness), _defaultLineSeries.MiniatureStrokeThickness, true, global::Avalonia.Data.BindingMode.OneWay);
            ShowDataLabelsProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, bool>(nameof(ShowDataLabels), _defaultLineSeries.ShowDataLabels, true, global::Avalonia.Data.BindingMode.OneWay);
            DataLabelsPaintProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, LiveChartsCore.Painting.Paint>(nameof(DataLabelsPaint), _defaultLineSeries.DataLabelsPaint, true, global::Avalonia.Data.BindingMode.OneWay);
            DataLabelsSizeProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, double>(nameof(DataLabelsSize), _defaultLineSeries.DataLabelsSize, true, global::Avalonia.Data.BindingMode.OneWay);
            DataLabelsRotationProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, double>(nameof(DataLabelsRotation), _defaultLineSeries.DataLabelsRotation, true, global::Avalonia.Data.BindingMode.OneWay);
            DataLabelsPaddingProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, LiveChartsCore.Drawing.Padding>(nameof(DataLabelsPadding), _defaultLineSeries.DataLabelsPadding, true, global::Avalonia.Data.BindingMode.OneWay);
            DataLabelsMaxWidthProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, double>(nameof(DataLabelsMaxWidth), _defaultLineSeries.DataLabelsMaxWidth, true, global::Avalonia.Data.BindingMode.OneWay);
            TagProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, object>(nameof(Tag), _defaultLineSeries.Tag, true, global::Avalonia.Data.BindingMode.OneWay);
            // The IsVisible default is read from the defaults series, like every other mirrored
            // setting.
            IsVisibleProperty = AvaloniaProperty.Register<XamlLineSeries<TModel, TVisual, TLabel>, bool>(nameof(IsVisible), _defaultLineSeries.IsVisible, true, global::Avalonia.Data.BindingMode.OneWay);
        }
    }
}
