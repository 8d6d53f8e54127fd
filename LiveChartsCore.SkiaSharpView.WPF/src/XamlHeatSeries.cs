/*
 * Exposes a heat series to WPF XAML by wrapping one HeatSeries per object and mirroring its
 * settable options as dependency properties. Property getters read the wrapped series, while
 * setters store into the dependency property. WPF then calls OnPropertyChanged, which routes the
 * change by property name through MapChangeToBaseType into the wrapped series. Defaults of the
 * non-command dependency properties are read once per constructed generic type from a shared
 * static HeatSeries. Events, methods and the explicit interface members forward straight to the
 * wrapped series without touching any dependency property. Command properties turn series events
 * into ICommand calls: the first change of a command property attaches one relay to the matching
 * event, and a set of names keeps it from being attached twice.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Media;

namespace LiveChartsCore.SkiaSharpView.WPF
{
    /// <inheritdoc cref="LiveChartsCore.Kernel.Sketches.IHeatSeries" />
    [LiveChartsCore.Generators.XamlClass(typeof(HeatSeries<,,>), TVisual=typeof(LiveChartsCore.SkiaSharpView.Drawing.Geometries.ColoredRectangleGeometry))]
    public class XamlHeatSeries<TModel, TVisual, TLabel>: XamlSeries, LiveChartsCore.Kernel.Sketches.IHeatSeries, LiveChartsCore.Generators.IXamlWrapper<HeatSeries<TModel, TVisual, TLabel>>
        where TVisual : LiveChartsCore.Drawing.BoundedDrawnGeometry, LiveChartsCore.Drawing.IColoredGeometry, new()
        where TLabel : LiveChartsCore.Drawing.BaseLabelGeometry, new()
    {
        /// <summary>
        /// One default instance per constructed generic type, built by HeatSeries's parameterless
        /// constructor. Every non-command registration below reads its metadata default from it.
        /// Static initializers run in textual order, so this field must stay above the
        /// registrations; otherwise each Register call would dereference null and the type
        /// initializer would fail. Reference values read here, such as the HeatMap array or a
        /// formatter delegate, become one default object that metadata shares among all instances
        /// of that closed type.
        /// </summary>
        private static readonly HeatSeries<TModel, TVisual, TLabel> _defaultHeatSeries = new HeatSeries<TModel, TVisual, TLabel>();
        /// <summary>
        /// The series that does the charting work. Being readonly and created with each object, it
        /// is the one instance that property getters, interface forwarders, forwarded events and
        /// command relays all act on. A dependency property that has never changed leaves this
        /// object with its own constructor value, and that value comes from the same constructor
        /// that supplies the registered defaults.
        /// </summary>
        private readonly HeatSeries<TModel, TVisual, TLabel> _baseType = new HeatSeries<TModel, TVisual, TLabel>();
        /// <summary>
        /// Holds the names of command properties whose relay is already attached to a
        /// wrapped-series event. Only Contains and Add touch it, so entries are never removed, and
        /// it holds at most the seven command names handled in MapChangeToBaseType.
        /// </summary>
        private HashSet<string> _setCommands = new HashSet<string>();

        /// <inheritdoc cref="LiveChartsCore.Kernel.Sketches.IHeatSeries.WeightBounds" />
        public LiveChartsCore.Measure.Bounds WeightBounds => _baseType.WeightBounds;

        // cartesian series properties

        /// <inheritdoc cref="LiveChartsCore.Kernel.Sketches.ICartesianSeries.XToolTipLabelFormatter" />
        Func<LiveChartsCore.Kernel.ChartPoint, string> LiveChartsCore.Kernel.Sketches.ICartesianSeries.XToolTipLabelFormatter
        {
            // Explicit ICartesianSeries member: chart code that holds this object through that
            // interface reads the formatter from the wrapped series, not from
            // XToolTipLabelFormatterProperty.
            get => ((LiveChartsCore.Kernel.Sketches.ICartesianSeries)this._baseType).XToolTipLabelFormatter;
            // A write through the interface lands on the wrapped series only. The dependency
            // property keeps its old value and OnPropertyChanged does not run.
            set => ((LiveChartsCore.Kernel.Sketches.ICartesianSeries)this._baseType).XToolTipLabelFormatter = value;
        }

        /// <inheritdoc cref="LiveChartsCore.Kernel.Sketches.ICartesianSeries.YToolTipLabelFormatter" />
        Func<LiveChartsCore.Kernel.ChartPoint, string> LiveChartsCore.Kernel.Sketches.ICartesianSeries.YToolTipLabelFormatter
        {
            // Same interface path as the X formatter, for the Y tooltip label.
            get => ((LiveChartsCore.Kernel.Sketches.ICartesianSeries)this._baseType).YToolTipLabelFormatter;
            // Because this path skips the dependency property, a later binding or style change to
            // YToolTipLabelFormatterProperty overwrites what was set here, through
            // MapChangeToBaseType.
            set => ((LiveChartsCore.Kernel.Sketches.ICartesianSeries)this._baseType).YToolTipLabelFormatter = value;
        }

        // internal series properties

        /// <inheritdoc cref="LiveChartsCore.IInternalSeries.SeriesProperties" />
        LiveChartsCore.Kernel.SeriesProperties LiveChartsCore.IInternalSeries.SeriesProperties
        {
            // IInternalSeries.SeriesProperties reads the wrapped series through the interface,
            // with no dependency property involved.
            get => ((LiveChartsCore.IInternalSeries)this._baseType).SeriesProperties;
            // A write here bypasses SeriesPropertiesProperty. A later change to that dependency
            // property replaces this value through MapChangeToBaseType.
            set => ((LiveChartsCore.IInternalSeries)this._baseType).SeriesProperties = value;
        }

        // series properties

        /// <inheritdoc cref="LiveChartsCore.ISeries.Values" />
        System.Collections.IEnumerable LiveChartsCore.ISeries.Values
        {
            // ISeries.Values, typed IEnumerable, is the path that interface callers use. The
            // public Values property, typed object, is the XAML-facing one backed by
            // ValuesProperty.
            get => ((LiveChartsCore.ISeries)this._baseType).Values;
            // A write here goes straight to the wrapped series, skipping ValuesMap, and leaves
            // ValuesProperty as it was, so GetValue(ValuesProperty) can then differ from the
            // wrapped series' values.
            set => ((LiveChartsCore.ISeries)this._baseType).Values = value;
        }

        /// <inheritdoc cref="LiveChartsCore.ISeries.SeriesId" />
        int LiveChartsCore.ISeries.SeriesId
        {
            // SeriesId has no dependency property. It exists only on the wrapped series and is
            // read and written here through ISeries.
            get => ((LiveChartsCore.ISeries)this._baseType).SeriesId;
            // Nothing else in this class writes the id, so its value comes only from ISeries
            // callers or from the wrapped series itself.
            set => ((LiveChartsCore.ISeries)this._baseType).SeriesId = value;
        }

        /// <inheritdoc cref="LiveChartsCore.ISeries.RequiresFindClosestOnPointerDown" />
        bool LiveChartsCore.ISeries.RequiresFindClosestOnPointerDown => ((LiveChartsCore.ISeries)this._baseType).RequiresFindClosestOnPointerDown;

        /// <inheritdoc cref="LiveChartsCore.ISeries.DataLabelsFormatter" />
        Func<LiveChartsCore.Kernel.ChartPoint, string> LiveChartsCore.ISeries.DataLabelsFormatter
        {
            // ISeries.DataLabelsFormatter, typed on the untyped ChartPoint, reads the wrapped
            // series through the interface rather than through DataLabelsFormatterProperty.
            get => ((LiveChartsCore.ISeries)this._baseType).DataLabelsFormatter;
            // This write bypasses the dependency property. A later change to
            // DataLabelsFormatterProperty replaces the value set here.
            set => ((LiveChartsCore.ISeries)this._baseType).DataLabelsFormatter = value;
        }

        // series properties

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.DataFactory" />
        public LiveChartsCore.Kernel.Providers.DataFactory<TModel> DataFactory => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).DataFactory;

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.VisualStates" />
        public LiveChartsCore.VisualStates.VisualStatesDictionary VisualStates => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).VisualStates;

        /// <inheritdoc cref="LiveChartsCore.Kernel.IChartElement.ChartElementSource" />
        LiveChartsCore.Kernel.ChartElement LiveChartsCore.Kernel.IChartElement.ChartElementSource => ((LiveChartsCore.Kernel.IChartElement)this._baseType).ChartElementSource;

        #region properties

        /// <inheritdoc cref="LiveChartsCore.CoreHeatSeries{TModel,TVisual,TLabel}.HeatMap" />
        [System.ComponentModel.TypeConverter(typeof(SkiaSharpView.TypeConverters.HexToLvcColorArrayTypeConverter))]
        public LiveChartsCore.Drawing.LvcColor[] HeatMap { get => ((LiveChartsCore.CoreHeatSeries<TModel,TVisual,TLabel>)this._baseType).HeatMap; set => this.SetValue(HeatMapProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.CoreHeatSeries{TModel,TVisual,TLabel}.ColorStops" />
        [System.ComponentModel.TypeConverter(typeof(SkiaSharpView.TypeConverters.StringToDoubleArrayTypeConverter))]
        public double[] ColorStops { get => ((LiveChartsCore.CoreHeatSeries<TModel,TVisual,TLabel>)this._baseType).ColorStops; set => this.SetValue(ColorStopsProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.CoreHeatSeries{TModel,TVisual,TLabel}.PointPadding" />
        [System.ComponentModel.TypeConverter(typeof(SkiaSharpView.TypeConverters.PaddingTypeConverter))]
        public LiveChartsCore.Drawing.Padding PointPadding { get => ((LiveChartsCore.CoreHeatSeries<TModel,TVisual,TLabel>)this._baseType).PointPadding; set => this.SetValue(PointPaddingProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.CoreHeatSeries{TModel,TVisual,TLabel}.MinValue" />
        public double? MinValue { get => ((LiveChartsCore.CoreHeatSeries<TModel,TVisual,TLabel>)this._baseType).MinValue; set => this.SetValue(MinValueProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.CoreHeatSeries{TModel,TVisual,TLabel}.MaxValue" />
        public double? MaxValue { get => ((LiveChartsCore.CoreHeatSeries<TModel,TVisual,TLabel>)this._baseType).MaxValue; set => this.SetValue(MaxValueProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.CartesianSeries{TModel,TVisual,TLabel}.ScalesXAt" />
        public int ScalesXAt { get => ((LiveChartsCore.CartesianSeries<TModel,TVisual,TLabel>)this._baseType).ScalesXAt; set => this.SetValue(ScalesXAtProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.CartesianSeries{TModel,TVisual,TLabel}.ScalesYAt" />
        public int ScalesYAt { get => ((LiveChartsCore.CartesianSeries<TModel,TVisual,TLabel>)this._baseType).ScalesYAt; set => this.SetValue(ScalesYAtProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.CartesianSeries{TModel,TVisual,TLabel}.DataLabelsPosition" />
        public LiveChartsCore.Measure.DataLabelsPosition DataLabelsPosition { get => ((LiveChartsCore.CartesianSeries<TModel,TVisual,TLabel>)this._baseType).DataLabelsPosition; set => this.SetValue(DataLabelsPositionProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.CartesianSeries{TModel,TVisual,TLabel}.DataLabelsTranslate" />
        [System.ComponentModel.TypeConverter(typeof(SkiaSharpView.TypeConverters.PointTypeConverter))]
        public LiveChartsCore.Drawing.LvcPoint? DataLabelsTranslate { get => ((LiveChartsCore.CartesianSeries<TModel,TVisual,TLabel>)this._baseType).DataLabelsTranslate; set => this.SetValue(DataLabelsTranslateProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.CartesianSeries{TModel,TVisual,TLabel}.XToolTipLabelFormatter" />
        public Func<LiveChartsCore.Kernel.ChartPoint, string> XToolTipLabelFormatter { get => (Func<LiveChartsCore.Kernel.ChartPoint, string>)(object)((LiveChartsCore.CartesianSeries<TModel,TVisual,TLabel>)this._baseType).XToolTipLabelFormatter; set => this.SetValue(XToolTipLabelFormatterProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.CartesianSeries{TModel,TVisual,TLabel}.YToolTipLabelFormatter" />
        public Func<LiveChartsCore.Kernel.ChartPoint, string> YToolTipLabelFormatter { get => (Func<LiveChartsCore.Kernel.ChartPoint, string>)(object)((LiveChartsCore.CartesianSeries<TModel,TVisual,TLabel>)this._baseType).YToolTipLabelFormatter; set => this.SetValue(YToolTipLabelFormatterProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.CartesianSeries{TModel,TVisual,TLabel}.ClippingMode" />
        public LiveChartsCore.Measure.ClipMode ClippingMode { get => ((LiveChartsCore.CartesianSeries<TModel,TVisual,TLabel>)this._baseType).ClippingMode; set => this.SetValue(ClippingModeProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.SeriesProperties" />
        public LiveChartsCore.Kernel.SeriesProperties SeriesProperties { get => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).SeriesProperties; set => this.SetValue(SeriesPropertiesProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.Name" />
        public string SeriesName { get => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).Name; set => this.SetValue(SeriesNameProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.Values" />
        [System.ComponentModel.TypeConverter(typeof(SkiaSharpView.TypeConverters.ValuesTypeConverter))]
        public object Values { get => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).Values; set => this.SetValue(ValuesProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.Pivot" />
        public double Pivot { get => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).Pivot; set => this.SetValue(PivotProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.Mapping" />
        public Func<TModel, int, LiveChartsCore.Kernel.Coordinate> Mapping { get => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).Mapping; set => this.SetValue(MappingProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.GeometrySvg" />
        public string GeometrySvg { get => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).GeometrySvg; set => this.SetValue(GeometrySvgProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.ZIndex" />
        public int ZIndex { get => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).ZIndex; set => this.SetValue(ZIndexProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.DataLabelsFormatter" />
        public Func<LiveChartsCore.Kernel.ChartPoint, string> DataLabelsFormatter { get => (Func<LiveChartsCore.Kernel.ChartPoint, string>)(object)((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).DataLabelsFormatter; set => this.SetValue(DataLabelsFormatterProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.IsHoverable" />
        public bool IsHoverable { get => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).IsHoverable; set => this.SetValue(IsHoverableProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.IsVisibleAtLegend" />
        public bool IsVisibleAtLegend { get => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).IsVisibleAtLegend; set => this.SetValue(IsVisibleAtLegendProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.DataPadding" />
        [System.ComponentModel.TypeConverter(typeof(SkiaSharpView.TypeConverters.PointTypeConverter))]
        public LiveChartsCore.Drawing.LvcPoint DataPadding { get => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).DataPadding; set => this.SetValue(DataPaddingProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.AnimationsSpeed" />
        public TimeSpan? AnimationsSpeed { get => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).AnimationsSpeed; set => this.SetValue(AnimationsSpeedProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.EasingFunction" />
        public Func<float, float> EasingFunction { get => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).EasingFunction; set => this.SetValue(EasingFunctionProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.MiniatureShapeSize" />
        public double MiniatureShapeSize { get => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).MiniatureShapeSize; set => this.SetValue(MiniatureShapeSizeProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.MiniatureStrokeThickness" />
        public double MiniatureStrokeThickness { get => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).MiniatureStrokeThickness; set => this.SetValue(MiniatureStrokeThicknessProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.ShowDataLabels" />
        public bool ShowDataLabels { get => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).ShowDataLabels; set => this.SetValue(ShowDataLabelsProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.DataLabelsPaint" />
        [System.ComponentModel.TypeConverter(typeof(SkiaSharpView.TypeConverters.HexToPaintTypeConverter))]
        public LiveChartsCore.Painting.Paint DataLabelsPaint { get => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).DataLabelsPaint; set => this.SetValue(DataLabelsPaintProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.DataLabelsSize" />
        public double DataLabelsSize { get => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).DataLabelsSize; set => this.SetValue(DataLabelsSizeProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.DataLabelsRotation" />
        public double DataLabelsRotation { get => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).DataLabelsRotation; set => this.SetValue(DataLabelsRotationProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.DataLabelsPadding" />
        [System.ComponentModel.TypeConverter(typeof(SkiaSharpView.TypeConverters.PaddingTypeConverter))]
        public LiveChartsCore.Drawing.Padding DataLabelsPadding { get => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).DataLabelsPadding; set => this.SetValue(DataLabelsPaddingProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.DataLabelsMaxWidth" />
        public double DataLabelsMaxWidth { get => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).DataLabelsMaxWidth; set => this.SetValue(DataLabelsMaxWidthProperty, value); }

        // chart element properties

        /// <inheritdoc cref="LiveChartsCore.Kernel.ChartElement.Tag" />
        public object Tag { get => ((LiveChartsCore.Kernel.ChartElement)this._baseType).Tag; set => this.SetValue(TagProperty, value); }

        /// <inheritdoc cref="LiveChartsCore.Kernel.ChartElement.IsVisible" />
        public bool IsVisible { get => ((LiveChartsCore.Kernel.ChartElement)this._baseType).IsVisible; set => this.SetValue(IsVisibleProperty, value); }

        #endregion

        #region events

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.PointMeasured " />
        public event Action<LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel>> PointMeasured
        {
            // Subscribers attach to the wrapped series, so they run whenever it raises
            // PointMeasured, alongside any relay that PointMeasuredCommand added.
            add => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).PointMeasured += value;
            // Removal acts on the wrapped series and needs the same delegate instance that was
            // added. The command relay is a private lambda and cannot be removed through this
            // accessor.
            remove => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).PointMeasured -= value;
        }

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.PointCreated " />
        public event Action<LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel>> PointCreated
        {
            // PointCreated handlers are stored on the wrapped series as well; this object keeps no
            // handler list of its own.
            add => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).PointCreated += value;
            // Mirrors the add accessor, so a handler is removed from the same wrapped series it
            // was added to.
            remove => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).PointCreated -= value;
        }

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.DataPointerDown " />
        public event LiveChartsCore.Kernel.Events.ChartPointsHandler<TModel, TVisual, TLabel> DataPointerDown
        {
            // DataPointerDown subscribers go to the wrapped series and sit next to the
            // DataPointerDownCommand relay, if one is attached.
            add => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).DataPointerDown += value;
            // Detaches from the wrapped series. Pass the delegate instance that was used to
            // subscribe.
            remove => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).DataPointerDown -= value;
        }

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.ChartPointPointerHover " />
        public event LiveChartsCore.Kernel.Events.ChartPointHandler<TModel, TVisual, TLabel> ChartPointPointerHover
        {
            // Hover handlers attach to the wrapped series, the same event that
            // ChartPointPointerHoverCommand relays.
            add => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).ChartPointPointerHover += value;
            // Removes the handler from the wrapped series' hover event.
            remove => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).ChartPointPointerHover -= value;
        }

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.ChartPointPointerHoverLost " />
        public event LiveChartsCore.Kernel.Events.ChartPointHandler<TModel, TVisual, TLabel> ChartPointPointerHoverLost
        {
            // Hover-lost handlers are forwarded to the wrapped series unchanged.
            add => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).ChartPointPointerHoverLost += value;
            // Detaches from the wrapped series' hover-lost event. Any command relay stays
            // attached.
            remove => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).ChartPointPointerHoverLost -= value;
        }

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.ChartPointPointerDown " />
        public event LiveChartsCore.Kernel.Events.ChartPointHandler<TModel, TVisual, TLabel> ChartPointPointerDown
        {
            // Point pointer-down handlers are forwarded to the wrapped series.
            add => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).ChartPointPointerDown += value;
            // Removes only the given delegate; the ChartPointPointerDownCommand relay is
            // unaffected.
            remove => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).ChartPointPointerDown -= value;
        }

        /// <inheritdoc cref="LiveChartsCore.Kernel.ChartElement.PropertyChanged " />
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // This is the wrapped ChartElement's property-change event. It is separate from the
            // WPF dependency-property notifications that reach OnPropertyChanged below.
            add => ((LiveChartsCore.Kernel.ChartElement)this._baseType).PropertyChanged += value;
            // Removes from the wrapped element. PropertyChangedCommand's relay on the same event
            // is unaffected.
            remove => ((LiveChartsCore.Kernel.ChartElement)this._baseType).PropertyChanged -= value;
        }

        #endregion

        #region dependency properties

        /// <summary> 
        /// The point measured command property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty PointMeasuredCommandProperty = System.Windows.DependencyProperty.Register(
            nameof(PointMeasuredCommand), typeof(ICommand), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata((object)null));

        /// <summary>The point measured command.</summary>
        public ICommand PointMeasuredCommand { get => (ICommand)GetValue(PointMeasuredCommandProperty); set => SetValue(PointMeasuredCommandProperty, value); }

        /// <summary> 
        /// The point created command property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty PointCreatedCommandProperty = System.Windows.DependencyProperty.Register(
            nameof(PointCreatedCommand), typeof(ICommand), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata((object)null));

        /// <summary>The point created command.</summary>
        public ICommand PointCreatedCommand { get => (ICommand)GetValue(PointCreatedCommandProperty); set => SetValue(PointCreatedCommandProperty, value); }

        /// <summary> 
        /// The data pointer down command property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty DataPointerDownCommandProperty = System.Windows.DependencyProperty.Register(
            nameof(DataPointerDownCommand), typeof(ICommand), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata((object)null));

        /// <summary>The data pointer down command.</summary>
        public ICommand DataPointerDownCommand { get => (ICommand)GetValue(DataPointerDownCommandProperty); set => SetValue(DataPointerDownCommandProperty, value); }

        /// <summary> 
        /// The chart point pointer hover command property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty ChartPointPointerHoverCommandProperty = System.Windows.DependencyProperty.Register(
            nameof(ChartPointPointerHoverCommand), typeof(ICommand), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata((object)null));

        /// <summary>The chart point pointer hover command.</summary>
        public ICommand ChartPointPointerHoverCommand { get => (ICommand)GetValue(ChartPointPointerHoverCommandProperty); set => SetValue(ChartPointPointerHoverCommandProperty, value); }

        /// <summary> 
        /// The chart point pointer hover lost command property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty ChartPointPointerHoverLostCommandProperty = System.Windows.DependencyProperty.Register(
            nameof(ChartPointPointerHoverLostCommand), typeof(ICommand), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata((object)null));

        /// <summary>The chart point pointer hover lost command.</summary>
        public ICommand ChartPointPointerHoverLostCommand { get => (ICommand)GetValue(ChartPointPointerHoverLostCommandProperty); set => SetValue(ChartPointPointerHoverLostCommandProperty, value); }

        /// <summary> 
        /// The chart point pointer down command property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty ChartPointPointerDownCommandProperty = System.Windows.DependencyProperty.Register(
            nameof(ChartPointPointerDownCommand), typeof(ICommand), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata((object)null));

        /// <summary>The chart point pointer down command.</summary>
        public ICommand ChartPointPointerDownCommand { get => (ICommand)GetValue(ChartPointPointerDownCommandProperty); set => SetValue(ChartPointPointerDownCommandProperty, value); }

        /// <summary> 
        /// The property changed command property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty PropertyChangedCommandProperty = System.Windows.DependencyProperty.Register(
            nameof(PropertyChangedCommand), typeof(ICommand), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata((object)null));

        /// <summary>The property changed command.</summary>
        public ICommand PropertyChangedCommand { get => (ICommand)GetValue(PropertyChangedCommandProperty); set => SetValue(PropertyChangedCommandProperty, value); }

        /// <summary> 
        /// The HeatMap property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty HeatMapProperty = System.Windows.DependencyProperty.Register(
            nameof(HeatMap), typeof(LiveChartsCore.Drawing.LvcColor[]), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.HeatMap));
        /// <summary> 
        /// The ColorStops property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty ColorStopsProperty = System.Windows.DependencyProperty.Register(
            nameof(ColorStops), typeof(double[]), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.ColorStops));
        /// <summary> 
        /// The PointPadding property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty PointPaddingProperty = System.Windows.DependencyProperty.Register(
            nameof(PointPadding), typeof(LiveChartsCore.Drawing.Padding), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.PointPadding));
        /// <summary> 
        /// The MinValue property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty MinValueProperty = System.Windows.DependencyProperty.Register(
            nameof(MinValue), typeof(double?), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.MinValue));
        /// <summary> 
        /// The MaxValue property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty MaxValueProperty = System.Windows.DependencyProperty.Register(
            nameof(MaxValue), typeof(double?), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.MaxValue));
        /// <summary> 
        /// The ScalesXAt property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty ScalesXAtProperty = System.Windows.DependencyProperty.Register(
            nameof(ScalesXAt), typeof(int), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.ScalesXAt));
        /// <summary> 
        /// The ScalesYAt property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty ScalesYAtProperty = System.Windows.DependencyProperty.Register(
            nameof(ScalesYAt), typeof(int), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.ScalesYAt));
        /// <summary> 
        /// The DataLabelsPosition property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty DataLabelsPositionProperty = System.Windows.DependencyProperty.Register(
            nameof(DataLabelsPosition), typeof(LiveChartsCore.Measure.DataLabelsPosition), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.DataLabelsPosition));
        /// <summary> 
        /// The DataLabelsTranslate property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty DataLabelsTranslateProperty = System.Windows.DependencyProperty.Register(
            nameof(DataLabelsTranslate), typeof(LiveChartsCore.Drawing.LvcPoint?), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.DataLabelsTranslate));
        /// <summary> 
        /// The XToolTipLabelFormatter property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty XToolTipLabelFormatterProperty = System.Windows.DependencyProperty.Register(
            nameof(XToolTipLabelFormatter), typeof(Func<LiveChartsCore.Kernel.ChartPoint, string>), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.XToolTipLabelFormatter));
        /// <summary> 
        /// The YToolTipLabelFormatter property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty YToolTipLabelFormatterProperty = System.Windows.DependencyProperty.Register(
            nameof(YToolTipLabelFormatter), typeof(Func<LiveChartsCore.Kernel.ChartPoint, string>), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.YToolTipLabelFormatter));
        /// <summary> 
        /// The ClippingMode property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty ClippingModeProperty = System.Windows.DependencyProperty.Register(
            nameof(ClippingMode), typeof(LiveChartsCore.Measure.ClipMode), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.ClippingMode));
        /// <summary> 
        /// The SeriesProperties property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty SeriesPropertiesProperty = System.Windows.DependencyProperty.Register(
            nameof(SeriesProperties), typeof(LiveChartsCore.Kernel.SeriesProperties), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.SeriesProperties));
        /// <summary> 
        /// The Name property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty SeriesNameProperty = System.Windows.DependencyProperty.Register(
            nameof(SeriesName), typeof(string), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.Name));
        /// <summary> 
        /// The Values property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty ValuesProperty = System.Windows.DependencyProperty.Register(
            nameof(Values), typeof(object), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.Values));
        /// <summary> 
        /// The Pivot property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty PivotProperty = System.Windows.DependencyProperty.Register(
            nameof(Pivot), typeof(double), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.Pivot));
        /// <summary> 
        /// The Mapping property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty MappingProperty = System.Windows.DependencyProperty.Register(
            nameof(Mapping), typeof(Func<TModel, int, LiveChartsCore.Kernel.Coordinate>), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.Mapping));
        /// <summary> 
        /// The GeometrySvg property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty GeometrySvgProperty = System.Windows.DependencyProperty.Register(
            nameof(GeometrySvg), typeof(string), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.GeometrySvg));
        /// <summary> 
        /// The ZIndex property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty ZIndexProperty = System.Windows.DependencyProperty.Register(
            nameof(ZIndex), typeof(int), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.ZIndex));
        /// <summary> 
        /// The DataLabelsFormatter property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty DataLabelsFormatterProperty = System.Windows.DependencyProperty.Register(
            nameof(DataLabelsFormatter), typeof(Func<LiveChartsCore.Kernel.ChartPoint, string>), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.DataLabelsFormatter));
        /// <summary> 
        /// The IsHoverable property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty IsHoverableProperty = System.Windows.DependencyProperty.Register(
            nameof(IsHoverable), typeof(bool), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.IsHoverable));
        /// <summary> 
        /// The IsVisibleAtLegend property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty IsVisibleAtLegendProperty = System.Windows.DependencyProperty.Register(
            nameof(IsVisibleAtLegend), typeof(bool), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.IsVisibleAtLegend));
        /// <summary> 
        /// The DataPadding property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty DataPaddingProperty = System.Windows.DependencyProperty.Register(
            nameof(DataPadding), typeof(LiveChartsCore.Drawing.LvcPoint), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.DataPadding));
        /// <summary> 
        /// The AnimationsSpeed property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty AnimationsSpeedProperty = System.Windows.DependencyProperty.Register(
            nameof(AnimationsSpeed), typeof(TimeSpan?), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.AnimationsSpeed));
        /// <summary> 
        /// The EasingFunction property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty EasingFunctionProperty = System.Windows.DependencyProperty.Register(
            nameof(EasingFunction), typeof(Func<float, float>), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.EasingFunction));
        /// <summary> 
        /// The MiniatureShapeSize property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty MiniatureShapeSizeProperty = System.Windows.DependencyProperty.Register(
            nameof(MiniatureShapeSize), typeof(double), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.MiniatureShapeSize));
        /// <summary> 
        /// The MiniatureStrokeThickness property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty MiniatureStrokeThicknessProperty = System.Windows.DependencyProperty.Register(
            nameof(MiniatureStrokeThickness), typeof(double), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.MiniatureStrokeThickness));
        /// <summary> 
        /// The ShowDataLabels property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty ShowDataLabelsProperty = System.Windows.DependencyProperty.Register(
            nameof(ShowDataLabels), typeof(bool), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.ShowDataLabels));
        /// <summary> 
        /// The DataLabelsPaint property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty DataLabelsPaintProperty = System.Windows.DependencyProperty.Register(
            nameof(DataLabelsPaint), typeof(LiveChartsCore.Painting.Paint), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.DataLabelsPaint));
        /// <summary> 
        /// The DataLabelsSize property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty DataLabelsSizeProperty = System.Windows.DependencyProperty.Register(
            nameof(DataLabelsSize), typeof(double), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.DataLabelsSize));
        /// <summary> 
        /// The DataLabelsRotation property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty DataLabelsRotationProperty = System.Windows.DependencyProperty.Register(
            nameof(DataLabelsRotation), typeof(double), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.DataLabelsRotation));
        /// <summary> 
        /// The DataLabelsPadding property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty DataLabelsPaddingProperty = System.Windows.DependencyProperty.Register(
            nameof(DataLabelsPadding), typeof(LiveChartsCore.Drawing.Padding), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.DataLabelsPadding));
        /// <summary> 
        /// The DataLabelsMaxWidth property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty DataLabelsMaxWidthProperty = System.Windows.DependencyProperty.Register(
            nameof(DataLabelsMaxWidth), typeof(double), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.DataLabelsMaxWidth));
        /// <summary> 
        /// The Tag property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty TagProperty = System.Windows.DependencyProperty.Register(
            nameof(Tag), typeof(object), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.Tag));
        /// <summary> 
        /// The IsVisible property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty IsVisibleProperty = System.Windows.DependencyProperty.Register(
            nameof(IsVisible), typeof(bool), typeof(XamlHeatSeries<TModel, TVisual, TLabel>), new System.Windows.PropertyMetadata(_defaultHeatSeries.IsVisible));

        #endregion

        /// <summary>
        /// Hands the base class the same wrapped instance that every forwarder in this class uses.
        /// </summary>
        protected override LiveChartsCore.ISeries WrappedSeries => _baseType;
        /// <summary>
        /// Typed access for IXamlWrapper callers. It returns _baseType itself as a HeatSeries, the
        /// same object that WrappedSeries exposes.
        /// </summary>
        HeatSeries<TModel, TVisual, TLabel> LiveChartsCore.Generators.IXamlWrapper<HeatSeries<TModel, TVisual, TLabel>>.WrappedObject => _baseType;

        /// <inheritdoc cref="System.Windows.FrameworkElement.OnPropertyChanged(DependencyPropertyChangedEventArgs)" />
        protected override void OnPropertyChanged(System.Windows.DependencyPropertyChangedEventArgs args)
        {
            // Runs WPF's own change handling first, including any PropertyChangedCallback in the
            // metadata. Dropping this call would skip that handling.
            base.OnPropertyChanged(args);

            // Every effective-value change, whether it comes from SetValue, a binding, a style or
            // XAML, is copied to the wrapped series here. Example: setting ScalesXAt = 1 stores a
            // boxed 1, WPF calls this method with the property name "ScalesXAt", the matching case
            // unboxes the value and sets the wrapped ScalesXAt to 1, and the getter then returns
            // 1. Setting 1 again is not a change, so WPF does not call this method.
            MapChangeToBaseType(args.Property.Name);
        }

        #region methods

        /// <inheritdoc cref="LiveChartsCore.Kernel.ChartElement.Invalidate(Chart)" />
        public void Invalidate(LiveChartsCore.Chart chart) => ((LiveChartsCore.Kernel.ChartElement)this._baseType).Invalidate(chart);

        /// <inheritdoc cref="LiveChartsCore.CartesianSeries{TModel,TVisual,TLabel}.GetBounds(Chart, Kernel.Sketches.ICartesianAxis, Kernel.Sketches.ICartesianAxis)" />
        public LiveChartsCore.Measure.SeriesBounds GetBounds(LiveChartsCore.Chart chart, LiveChartsCore.Kernel.Sketches.ICartesianAxis secondaryAxis, LiveChartsCore.Kernel.Sketches.ICartesianAxis primaryAxis) => ((LiveChartsCore.CartesianSeries<TModel,TVisual,TLabel>)this._baseType).GetBounds(chart, secondaryAxis, primaryAxis);

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.GetMiniatureGeometry(ChartPoint)" />
        public LiveChartsCore.Drawing.IDrawnElement GetMiniatureGeometry(LiveChartsCore.Kernel.ChartPoint point) => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).GetMiniatureGeometry(point);

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.GetPrimaryToolTipText(ChartPoint)" />
        public string GetPrimaryToolTipText(LiveChartsCore.Kernel.ChartPoint point) => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).GetPrimaryToolTipText(point);

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.GetSecondaryToolTipText(ChartPoint)" />
        public string GetSecondaryToolTipText(LiveChartsCore.Kernel.ChartPoint point) => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).GetSecondaryToolTipText(point);

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.SoftDeleteOrDispose(Kernel.Sketches.IChartView)" />
        public void SoftDeleteOrDispose(LiveChartsCore.Kernel.Sketches.IChartView chart) => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).SoftDeleteOrDispose(chart);

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.GetStackGroup()" />
        public int GetStackGroup() => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).GetStackGroup();

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.RestartAnimations()" />
        public void RestartAnimations() => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).RestartAnimations();

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.GetDataLabelText(ChartPoint)" />
        public string GetDataLabelText(LiveChartsCore.Kernel.ChartPoint point) => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).GetDataLabelText(point);

        /// <inheritdoc cref="LiveChartsCore.Kernel.ChartElement.RemoveFromUI(Chart)" />
        public void RemoveFromUI(LiveChartsCore.Chart chart) => ((LiveChartsCore.Kernel.ChartElement)this._baseType).RemoveFromUI(chart);

        /// <inheritdoc cref="LiveChartsCore.Series{TModel,TVisual,TLabel}.ConvertToTypedChartPoint(ChartPoint)" />
        public LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel> ConvertToTypedChartPoint(LiveChartsCore.Kernel.ChartPoint point) => ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).ConvertToTypedChartPoint(point);

        /// <inheritdoc cref="LiveChartsCore.Kernel.ChartElement.RemoveOldPaints(Kernel.Sketches.IChartView)" />
        public void RemoveOldPaints(LiveChartsCore.Kernel.Sketches.IChartView chart) => ((LiveChartsCore.Kernel.ChartElement)this._baseType).RemoveOldPaints(chart);

        /// <inheritdoc cref="LiveChartsCore.ISeries.Fetch(Chart)" />
        IEnumerable<LiveChartsCore.Kernel.ChartPoint> LiveChartsCore.ISeries.Fetch(LiveChartsCore.Chart chart) => ((LiveChartsCore.ISeries)this._baseType).Fetch(chart);

        /// <inheritdoc cref="LiveChartsCore.ISeries.FindHitPoints(Chart, LvcPoint, Measure.FindingStrategy, Measure.FindPointFor)" />
        IEnumerable<LiveChartsCore.Kernel.ChartPoint> LiveChartsCore.ISeries.FindHitPoints(LiveChartsCore.Chart chart, LiveChartsCore.Drawing.LvcPoint pointerPosition, LiveChartsCore.Measure.FindingStrategy strategy, LiveChartsCore.Measure.FindPointFor findPointFor) => ((LiveChartsCore.ISeries)this._baseType).FindHitPoints(chart, pointerPosition, strategy, findPointFor);

        /// <inheritdoc cref="LiveChartsCore.ISeries.OnPointerEnter(ChartPoint)" />
        void LiveChartsCore.ISeries.OnPointerEnter(LiveChartsCore.Kernel.ChartPoint point) => ((LiveChartsCore.ISeries)this._baseType).OnPointerEnter(point);

        /// <inheritdoc cref="LiveChartsCore.ISeries.OnPointerLeft(ChartPoint)" />
        void LiveChartsCore.ISeries.OnPointerLeft(LiveChartsCore.Kernel.ChartPoint point) => ((LiveChartsCore.ISeries)this._baseType).OnPointerLeft(point);

        /// <inheritdoc cref="LiveChartsCore.ISeries.OnDataPointerDown(IChartView, IEnumerable{ChartPoint}, LvcPoint)" />
        void LiveChartsCore.ISeries.OnDataPointerDown(LiveChartsCore.Kernel.Sketches.IChartView chart, IEnumerable<LiveChartsCore.Kernel.ChartPoint> points, LiveChartsCore.Drawing.LvcPoint pointer) => ((LiveChartsCore.ISeries)this._baseType).OnDataPointerDown(chart, points, pointer);

        /// <summary>
        /// Copies the current value of one dependency property, chosen by name, into the wrapped
        /// series. For the seven command properties it instead attaches an event relay once. It
        /// reads the value again with GetValue rather than taking it from the event arguments, so
        /// it always copies the effective value.
        /// </summary>
        private void MapChangeToBaseType(string? propertyName = null)
        {
            // Matching is by name only. A null name, the parameter's default, matches no case, so
            // a call without an argument does nothing, and any name without a case is ignored
            // without error.
            switch(propertyName)
            {
                // GetValue returns object, so every case casts: a reference cast for reference
                // types and an unboxing for value types. The unboxing cannot fail here because
                // WPF only stores values of the registered property type.
                case nameof(HeatMap): ((LiveChartsCore.CoreHeatSeries<TModel,TVisual,TLabel>)this._baseType).HeatMap = (LiveChartsCore.Drawing.LvcColor[])GetValue(HeatMapProperty); break;
                // ColorStops arrives here already as a double[], because XAML text goes through
                // StringToDoubleArrayTypeConverter on the CLR property before SetValue.
                case nameof(ColorStops): ((LiveChartsCore.CoreHeatSeries<TModel,TVisual,TLabel>)this._baseType).ColorStops = (double[])GetValue(ColorStopsProperty); break;
                // PointPadding may start as XAML text handled by PaddingTypeConverter; by this
                // point it is a Padding.
                case nameof(PointPadding): ((LiveChartsCore.CoreHeatSeries<TModel,TVisual,TLabel>)this._baseType).PointPadding = (LiveChartsCore.Drawing.Padding)GetValue(PointPaddingProperty); break;
                // Casting to double? rather than double lets a cleared value through. A null
                // MinValue unboxes to null instead of throwing.
                case nameof(MinValue): ((LiveChartsCore.CoreHeatSeries<TModel,TVisual,TLabel>)this._baseType).MinValue = (double?)GetValue(MinValueProperty); break;
                // Same nullable unboxing as MinValue, so MaxValue can also be reset to null.
                case nameof(MaxValue): ((LiveChartsCore.CoreHeatSeries<TModel,TVisual,TLabel>)this._baseType).MaxValue = (double?)GetValue(MaxValueProperty); break;
                // The axis index is an int. Its default comes from _defaultHeatSeries.ScalesXAt,
                // so even before any set the stored object is a boxed int.
                case nameof(ScalesXAt): ((LiveChartsCore.CartesianSeries<TModel,TVisual,TLabel>)this._baseType).ScalesXAt = (int)GetValue(ScalesXAtProperty); break;
                // Same int unboxing as ScalesXAt, for the Y axis index.
                case nameof(ScalesYAt): ((LiveChartsCore.CartesianSeries<TModel,TVisual,TLabel>)this._baseType).ScalesYAt = (int)GetValue(ScalesYAtProperty); break;
                // The enum value is unboxed as DataLabelsPosition; the registered type ensures the
                // boxed object has that enum type.
                case nameof(DataLabelsPosition): ((LiveChartsCore.CartesianSeries<TModel,TVisual,TLabel>)this._baseType).DataLabelsPosition = (LiveChartsCore.Measure.DataLabelsPosition)GetValue(DataLabelsPositionProperty); break;
                // Nullable LvcPoint, so a null translate passes through. XAML text is converted by
                // PointTypeConverter before it reaches here.
                case nameof(DataLabelsTranslate): ((LiveChartsCore.CartesianSeries<TModel,TVisual,TLabel>)this._baseType).DataLabelsTranslate = (LiveChartsCore.Drawing.LvcPoint?)GetValue(DataLabelsTranslateProperty); break;
                // The stored delegate is typed on the untyped ChartPoint, while the wrapped
                // property takes ChartPoint<TModel, TVisual, TLabel>. This is a runtime cast,
                // which Func's contravariant input allows whenever the typed point converts to
                // ChartPoint. A null formatter stays null.
                case nameof(XToolTipLabelFormatter): ((LiveChartsCore.CartesianSeries<TModel,TVisual,TLabel>)this._baseType).XToolTipLabelFormatter = (Func<LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel>, string>)GetValue(XToolTipLabelFormatterProperty); break;
                // Same runtime delegate cast as the X formatter, applied to the Y tooltip label.
                case nameof(YToolTipLabelFormatter): ((LiveChartsCore.CartesianSeries<TModel,TVisual,TLabel>)this._baseType).YToolTipLabelFormatter = (Func<LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel>, string>)GetValue(YToolTipLabelFormatterProperty); break;
                // ClippingMode is an enum, unboxed the same way as DataLabelsPosition.
                case nameof(ClippingMode): ((LiveChartsCore.CartesianSeries<TModel,TVisual,TLabel>)this._baseType).ClippingMode = (LiveChartsCore.Measure.ClipMode)GetValue(ClippingModeProperty); break;
                // The dependency property is named SeriesName while the wrapped member is Name.
                case nameof(SeriesProperties): ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).SeriesProperties = (LiveChartsCore.Kernel.SeriesProperties)GetValue(SeriesPropertiesProperty); break;
                // The case label must follow the registered name, SeriesName, or changes never
                // reach the wrapped series.
                case nameof(SeriesName): ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).Name = (string)GetValue(SeriesNameProperty); break;
                // Values is registered as object, so the raw value goes uncast to ValuesMap. XAML
                // text would already have passed through ValuesTypeConverter on the CLR property.
                case nameof(Values): ValuesMap(GetValue(ValuesProperty)); break;
                // Pivot is a plain double with no nullable path; its default comes from the
                // default series.
                case nameof(Pivot): ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).Pivot = (double)GetValue(PivotProperty); break;
                // Mapping turns each model and its index into a Coordinate. A null delegate passes
                // the reference cast unchanged.
                case nameof(Mapping): ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).Mapping = (Func<TModel, int, LiveChartsCore.Kernel.Coordinate>)GetValue(MappingProperty); break;
                // GeometrySvg is copied as the string read from the dependency property, including
                // null.
                case nameof(GeometrySvg): ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).GeometrySvg = (string)GetValue(GeometrySvgProperty); break;
                // ZIndex is unboxed as an int, like the axis indices.
                case nameof(ZIndex): ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).ZIndex = (int)GetValue(ZIndexProperty); break;
                // Same runtime delegate cast as the tooltip formatters, from the untyped point to
                // the typed point.
                case nameof(DataLabelsFormatter): ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).DataLabelsFormatter = (Func<LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel>, string>)GetValue(DataLabelsFormatterProperty); break;
                // IsHoverable is a bool, and its registered default is
                // _defaultHeatSeries.IsHoverable.
                case nameof(IsHoverable): ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).IsHoverable = (bool)GetValue(IsHoverableProperty); break;
                // IsVisibleAtLegend is a bool copied as is.
                case nameof(IsVisibleAtLegend): ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).IsVisibleAtLegend = (bool)GetValue(IsVisibleAtLegendProperty); break;
                // DataPadding is a non-nullable LvcPoint, unlike DataLabelsTranslate. WPF refuses
                // null for a value-typed property, so the unboxing here always sees a point.
                case nameof(DataPadding): ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).DataPadding = (LiveChartsCore.Drawing.LvcPoint)GetValue(DataPaddingProperty); break;
                // TimeSpan? lets a null AnimationsSpeed through, matching the nullable property
                // type.
                case nameof(AnimationsSpeed): ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).AnimationsSpeed = (TimeSpan?)GetValue(AnimationsSpeedProperty); break;
                // EasingFunction has no type converter, so it is set from code or a binding. The
                // delegate reference is passed on as is, null included.
                case nameof(EasingFunction): ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).EasingFunction = (Func<float, float>)GetValue(EasingFunctionProperty); break;
                // MiniatureShapeSize is a double unboxed and copied directly.
                case nameof(MiniatureShapeSize): ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).MiniatureShapeSize = (double)GetValue(MiniatureShapeSizeProperty); break;
                // MiniatureStrokeThickness is a double, handled like MiniatureShapeSize.
                case nameof(MiniatureStrokeThickness): ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).MiniatureStrokeThickness = (double)GetValue(MiniatureStrokeThicknessProperty); break;
                // ShowDataLabels is a bool copied to the wrapped series.
                case nameof(ShowDataLabels): ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).ShowDataLabels = (bool)GetValue(ShowDataLabelsProperty); break;
                // DataLabelsPaint given as XAML text goes through HexToPaintTypeConverter first;
                // here it is already a Paint or null.
                case nameof(DataLabelsPaint): ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).DataLabelsPaint = (LiveChartsCore.Painting.Paint)GetValue(DataLabelsPaintProperty); break;
                // DataLabelsSize is a double.
                case nameof(DataLabelsSize): ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).DataLabelsSize = (double)GetValue(DataLabelsSizeProperty); break;
                // DataLabelsRotation is a double, copied without range checks in this method.
                case nameof(DataLabelsRotation): ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).DataLabelsRotation = (double)GetValue(DataLabelsRotationProperty); break;
                // DataLabelsPadding uses the same Padding cast as PointPadding.
                case nameof(DataLabelsPadding): ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).DataLabelsPadding = (LiveChartsCore.Drawing.Padding)GetValue(DataLabelsPaddingProperty); break;
                // DataLabelsMaxWidth is a double, copied without checks in this method.
                case nameof(DataLabelsMaxWidth): ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).DataLabelsMaxWidth = (double)GetValue(DataLabelsMaxWidthProperty); break;
                // Tag is typed object, so no cast is needed and any value, null included, is
                // copied.
                case nameof(Tag): ((LiveChartsCore.Kernel.ChartElement)this._baseType).Tag = GetValue(TagProperty); break;
                // IsVisible is a bool written to the wrapped ChartElement.
                case nameof(IsVisible): ((LiveChartsCore.Kernel.ChartElement)this._baseType).IsVisible = (bool)GetValue(IsVisibleProperty); break;
                // The registered default is null and WPF only calls OnPropertyChanged on a real
                // change. So the first call that reaches this case follows a change to a non-null
                // command.
                case nameof(PointMeasuredCommand):
                    // Every later change stops here, so the event never gets a second relay no
                    // matter how often the command is rebound.
                    if (_setCommands.Contains(nameof(PointMeasuredCommand))) break;
                    // Recording the name marks the relay as attached for the lifetime of this
                    // object; nothing in this class removes it.
                    _setCommands.Add(nameof(PointMeasuredCommand));
                    ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).PointMeasured += point =>
                    {
                        // For the one-argument events, the point itself is the command parameter.
                        // The command is read again at every event, so rebinding it needs no new
                        // subscription. The != true test skips both a null command and a
                        // CanExecute of false. This is how clearing the command silences the
                        // relay, which stays attached.
                        if (PointMeasuredCommand?.CanExecute(point) != true) return;
                        // Reached only after the command was found and CanExecute returned true
                        // for this same point.
                        PointMeasuredCommand.Execute(point);
                    };
                    // Leaves the switch after attaching; the relay itself runs later, whenever the
                    // wrapped series raises PointMeasured.
                    break;
                // Same attach-once scheme as PointMeasuredCommand, for the PointCreated event.
                case nameof(PointCreatedCommand):
                    // A second or later change of PointCreatedCommand skips the attachment.
                    if (_setCommands.Contains(nameof(PointCreatedCommand))) break;
                    // Marks the relay as attached before subscribing.
                    _setCommands.Add(nameof(PointCreatedCommand));
                    ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).PointCreated += point =>
                    {
                        // Like PointMeasured, this is a one-argument event, so the point alone is
                        // passed to CanExecute.
                        if (PointCreatedCommand?.CanExecute(point) != true) return;
                        // Runs the currently bound command with the created point.
                        PointCreatedCommand.Execute(point);
                    };
                    // Done; further changes to this command only change which command the relay
                    // reads.
                    break;
                // First attach-once case for a two-argument event.
                case nameof(DataPointerDownCommand):
                    // Skips the attachment once a DataPointerDown relay exists.
                    if (_setCommands.Contains(nameof(DataPointerDownCommand))) break;
                    // Records the name so later changes stop at the check above.
                    _setCommands.Add(nameof(DataPointerDownCommand));
                    ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).DataPointerDown += (arg0, arg1) =>
                    {
                        // ICommand takes a single parameter, so the handler's two arguments are
                        // packed into one object by CommandParameters.Create. It is built before
                        // the check, even when no command is bound, and the same object goes to
                        // CanExecute and Execute.
                        var parameter = LiveChartsCore.Generators.CommandParameters.Create(arg0, arg1);
                        // The packed object, not the raw arguments, is what CanExecute receives.
                        if (DataPointerDownCommand?.CanExecute(parameter) != true) return;
                        // Executes with the same packed object that passed CanExecute.
                        DataPointerDownCommand.Execute(parameter);
                    };
                    // The relay fires on every DataPointerDown raised by the wrapped series from
                    // now on.
                    break;
                // Hover relay, attached once like the other two-argument events.
                case nameof(ChartPointPointerHoverCommand):
                    // An existing hover relay makes this a no-op.
                    if (_setCommands.Contains(nameof(ChartPointPointerHoverCommand))) break;
                    // Marks the hover relay as attached.
                    _setCommands.Add(nameof(ChartPointPointerHoverCommand));
                    ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).ChartPointPointerHover += (arg0, arg1) =>
                    {
                        // Packs the hover handler's two arguments into one command parameter.
                        var parameter = LiveChartsCore.Generators.CommandParameters.Create(arg0, arg1);
                        // Skips the call when no hover command is bound or it declines the
                        // parameter.
                        if (ChartPointPointerHoverCommand?.CanExecute(parameter) != true) return;
                        // Runs the hover command with the packed parameter.
                        ChartPointPointerHoverCommand.Execute(parameter);
                    };
                    // Done with the hover relay.
                    break;
                // Hover-lost relay, attached once on the first change of its command.
                case nameof(ChartPointPointerHoverLostCommand):
                    // An existing hover-lost relay makes this a no-op.
                    if (_setCommands.Contains(nameof(ChartPointPointerHoverLostCommand))) break;
                    // Marks the hover-lost relay as attached.
                    _setCommands.Add(nameof(ChartPointPointerHoverLostCommand));
                    ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).ChartPointPointerHoverLost += (arg0, arg1) =>
                    {
                        // Packs the hover-lost arguments the same way as the hover ones.
                        var parameter = LiveChartsCore.Generators.CommandParameters.Create(arg0, arg1);
                        // A null command or a false CanExecute ends the relay here.
                        if (ChartPointPointerHoverLostCommand?.CanExecute(parameter) != true) return;
                        // Runs the hover-lost command with the packed parameter.
                        ChartPointPointerHoverLostCommand.Execute(parameter);
                    };
                    // Done with the hover-lost relay.
                    break;
                // Relay for pointer-down on a single chart point, attached once.
                case nameof(ChartPointPointerDownCommand):
                    // An existing pointer-down relay makes this a no-op.
                    if (_setCommands.Contains(nameof(ChartPointPointerDownCommand))) break;
                    // Marks the pointer-down relay as attached.
                    _setCommands.Add(nameof(ChartPointPointerDownCommand));
                    ((LiveChartsCore.Series<TModel,TVisual,TLabel>)this._baseType).ChartPointPointerDown += (arg0, arg1) =>
                    {
                        // Packs the two handler arguments into one parameter for the command.
                        var parameter = LiveChartsCore.Generators.CommandParameters.Create(arg0, arg1);
                        // Skips the call when no pointer-down command is bound or it refuses the
                        // parameter.
                        if (ChartPointPointerDownCommand?.CanExecute(parameter) != true) return;
                        // Runs the pointer-down command with the packed parameter.
                        ChartPointPointerDownCommand.Execute(parameter);
                    };
                    // Done with the pointer-down relay.
                    break;
                // Relay for the wrapped element's PropertyChanged event, not for WPF
                // dependency-property changes.
                case nameof(PropertyChangedCommand):
                    // An existing PropertyChanged relay makes this a no-op.
                    if (_setCommands.Contains(nameof(PropertyChangedCommand))) break;
                    // Marks the PropertyChanged relay as attached.
                    _setCommands.Add(nameof(PropertyChangedCommand));
                    ((LiveChartsCore.Kernel.ChartElement)this._baseType).PropertyChanged += (arg0, arg1) =>
                    {
                        // Here the two arguments are the standard sender and
                        // PropertyChangedEventArgs of PropertyChangedEventHandler, packed into one
                        // parameter.
                        var parameter = LiveChartsCore.Generators.CommandParameters.Create(arg0, arg1);
                        // A null command or a false CanExecute ends the relay here.
                        if (PropertyChangedCommand?.CanExecute(parameter) != true) return;
                        // Runs the command with the packed sender and event arguments.
                        PropertyChangedCommand.Execute(parameter);
                    };
                    // Last case; property names without a case fall through the switch with no
                    // effect.
                    break;
            }
        }

        #endregion
    }
}
