/*
 * Presents a single-value pie series as a WPF dependency object. The wrapper owns one PieSeries of
 * ObservableValue points and one ObservableValue that holds the gauge reading. Most settings are
 * dependency properties whose CLR setter calls SetValue while the getter reads the wrapped series.
 * OnPropertyChanged then routes every change through MapChangeToBaseType, which copies the new
 * value onto the series by property name. GaugeValue takes a separate path: its change callback
 * writes straight into the shared ObservableValue. Command properties are bridged by attaching,
 * once per command name, a handler to the matching series event that looks up the current command
 * each time the event fires.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using LiveChartsCore.Kernel;
using LiveChartsCore.Generators;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;

namespace LiveChartsCore.SkiaSharpView.WPF
{
    /// <summary>
    /// TVisual and TLabel are passed unchanged to the wrapped PieSeries&lt;ObservableValue,
    /// TVisual, TLabel&gt;. The constraints require TVisual to derive from BaseDoughnutGeometry and
    /// TLabel from BaseLabelGeometry, each with a parameterless constructor. The class implements
    /// the series interfaces itself and answers them by forwarding to that wrapped instance, so a
    /// chart can hold the wrapper where it expects a series.
    /// </summary>
    [XamlClass(typeof(PieSeries<,,>), TVisual = typeof(DoughnutGeometry), FileHeader = "using TModel = LiveChartsCore.Defaults.ObservableValue;")]
    public class XamlGaugeSeries<TVisual, TLabel> : XamlSeries, Kernel.Sketches.IPieSeries, ISeries, IChartElement, System.ComponentModel.INotifyPropertyChanged, Kernel.Sketches.IStrokedAndFilled, IInternalSeries, IXamlWrapper<PieSeries<Defaults.ObservableValue, TVisual, TLabel>>
        where TVisual : LiveChartsCore.Drawing.BaseDoughnutGeometry, new()
        where TLabel : LiveChartsCore.Drawing.BaseLabelGeometry, new()
    {
        /// <summary>
        /// The one data point the gauge shows. It is created at 0 in the constructor and handed to
        /// Setup. After that only its Value is changed, by OnGaugeValueChanged, so the object
        /// itself stays the same for the wrapper's lifetime and whoever received it in Setup keeps
        /// seeing the current reading.
        /// </summary>
        private readonly Defaults.ObservableValue _value;
        /// <summary>
        /// Registered in the static constructor with a default of 0d. The literal must be a double,
        /// because WPF rejects a default value whose type differs from the registered property
        /// type.
        /// </summary>
        public static readonly DependencyProperty GaugeValueProperty;
        private static readonly UIProperty<double> gaugeValue = new(0, OnGaugeValueChanged);
        /// <summary>
        /// The series that actually measures and draws. The forwarding getters, interface members,
        /// event accessors and methods below all delegate to it. MapChangeToBaseType is the only
        /// place here that copies dependency-property values into it.
        /// </summary>
        private readonly PieSeries<Defaults.ObservableValue, TVisual, TLabel> _baseType;
        /// <summary>
        /// One instance per closed generic type, created when that type's static fields are
        /// initialized. Static field initializers run before the static constructor body, so this
        /// instance already exists when the registrations read their defaults from it. It only
        /// supplies those defaults and is not attached to any chart here.
        /// </summary>
        private static readonly PieSeries<Defaults.ObservableValue, TVisual, TLabel> _defaultPieSeries = new();
        /// <summary>
        /// Names of command properties whose bridge handler has already been attached to _baseType.
        /// MapChangeToBaseType checks and fills this set, so each handler is attached at most once
        /// per wrapper instance.
        /// </summary>
        private HashSet<string> _setCommands;

        /// <summary>
        /// Each field from here to the last command property is assigned once in the static
        /// constructor. The static fields belong to the closed generic type, so every
        /// TVisual/TLabel combination registers its own set under its own owner type, and identical
        /// property names never collide between combinations.
        /// </summary>
        public static readonly DependencyProperty StrokeProperty;
        public static readonly DependencyProperty FillProperty;
        public static readonly DependencyProperty PushoutProperty;
        public static readonly DependencyProperty InnerRadiusProperty;
        public static readonly DependencyProperty OuterRadiusOffsetProperty;
        public static readonly DependencyProperty HoverPushoutProperty;
        public static readonly DependencyProperty RelativeInnerRadiusProperty;
        public static readonly DependencyProperty RelativeOuterRadiusProperty;
        public static readonly DependencyProperty MaxRadialColumnWidthProperty;
        public static readonly DependencyProperty RadialAlignProperty;
        public static readonly DependencyProperty CornerRadiusProperty;
        public static readonly DependencyProperty InvertedCornerRadiusProperty;
        public static readonly DependencyProperty IsFillSeriesProperty;
        public static readonly DependencyProperty IsRelativeToMinValueProperty;
        public static readonly DependencyProperty DataLabelsPositionProperty;
        public static readonly DependencyProperty ToolTipLabelFormatterProperty;
        public static readonly DependencyProperty SeriesPropertiesProperty;
        /// <summary>
        /// Registered under the name SeriesName but paired with _baseType.Name, both for its
        /// default value and in MapChangeToBaseType.
        /// </summary>
        public static readonly DependencyProperty SeriesNameProperty;
        /// <summary>
        /// Typed as object, so XAML can assign anything here, including the output of
        /// ValuesTypeConverter. MapChangeToBaseType does not cast this value; it hands the raw
        /// object to ValuesMap.
        /// </summary>
        public static readonly DependencyProperty ValuesProperty;
        public static readonly DependencyProperty PivotProperty;
        public static readonly DependencyProperty MappingProperty;
        public static readonly DependencyProperty GeometrySvgProperty;
        public static readonly DependencyProperty ZIndexProperty;
        public static readonly DependencyProperty DataLabelsFormatterProperty;
        public static readonly DependencyProperty IsHoverableProperty;
        public static readonly DependencyProperty IsVisibleAtLegendProperty;
        public static readonly DependencyProperty DataPaddingProperty;
        public static readonly DependencyProperty AnimationsSpeedProperty;
        public static readonly DependencyProperty EasingFunctionProperty;
        public static readonly DependencyProperty MiniatureShapeSizeProperty;
        public static readonly DependencyProperty MiniatureStrokeThicknessProperty;
        public static readonly DependencyProperty ShowDataLabelsProperty;
        public static readonly DependencyProperty DataLabelsPaintProperty;
        public static readonly DependencyProperty DataLabelsSizeProperty;
        public static readonly DependencyProperty DataLabelsRotationProperty;
        public static readonly DependencyProperty DataLabelsPaddingProperty;
        public static readonly DependencyProperty DataLabelsMaxWidthProperty;
        public static readonly DependencyProperty TagProperty;
        public static readonly DependencyProperty IsVisibleProperty;
        /// <summary>
        /// The seven command properties are plain ICommand slots with a null default. Unlike the
        /// others they do not mirror a _baseType member. Their first change attaches a forwarding
        /// handler to the matching series event in MapChangeToBaseType.
        /// </summary>
        public static readonly DependencyProperty PointMeasuredCommandProperty;
        public static readonly DependencyProperty PointCreatedCommandProperty;
        public static readonly DependencyProperty DataPointerDownCommandProperty;
        public static readonly DependencyProperty ChartPointPointerHoverCommandProperty;
        public static readonly DependencyProperty ChartPointPointerHoverLostCommandProperty;
        public static readonly DependencyProperty ChartPointPointerDownCommandProperty;
        public static readonly DependencyProperty PropertyChangedCommandProperty;

        /// <summary>
        /// Runs once per closed generic type, before its first use. The command properties are
        /// registered first with null defaults. GaugeValue gets its own change callback. Every
        /// remaining property takes its default from the matching member of _defaultPieSeries, so
        /// an untouched wrapper starts from the values a freshly constructed PieSeries of the same
        /// type reports.
        /// </summary>
        static XamlGaugeSeries()
        {
            // The closed generic type is used as the owner, which ties each registration to this
            // exact TVisual/TLabel combination.
            var owner = typeof(XamlGaugeSeries<TVisual, TLabel>);

            // Command properties get no per-property callback. Their change still reaches
            // OnPropertyChanged, and that is where the event bridge is attached.
            PointMeasuredCommandProperty = DependencyProperty.Register(nameof(PointMeasuredCommand), typeof(ICommand), owner, new PropertyMetadata(null));
            PointCreatedCommandProperty = DependencyProperty.Register(nameof(PointCreatedCommand), typeof(ICommand), owner, new PropertyMetadata(null));
            DataPointerDownCommandProperty = DependencyProperty.Register(nameof(DataPointerDownCommand), typeof(ICommand), owner, new PropertyMetadata(null));
            ChartPointPointerHoverCommandProperty = DependencyProperty.Register(nameof(ChartPointPointerHoverCommand), typeof(ICommand), owner, new PropertyMetadata(null));
            ChartPointPointerHoverLostCommandProperty = DependencyProperty.Register(nameof(ChartPointPointerHoverLostCommand), typeof(ICommand), owner, new PropertyMetadata(null));
            ChartPointPointerDownCommandProperty = DependencyProperty.Register(nameof(ChartPointPointerDownCommand), typeof(ICommand), owner, new PropertyMetadata(null));
            PropertyChangedCommandProperty = DependencyProperty.Register(nameof(PropertyChangedCommand), typeof(ICommand), owner, new PropertyMetadata(null));

            // GaugeValue is the one property with a per-property callback. The callback casts the
            // sender to this wrapper type and forwards the unboxed old and new doubles. For
            // example, moving GaugeValue from 0 to 42 calls OnGaugeValueChanged(series, 0, 42).
            GaugeValueProperty = DependencyProperty.Register(
                nameof(GaugeValue), typeof(double), owner,
                new PropertyMetadata(0d, (o, args) =>
                    OnGaugeValueChanged((XamlGaugeSeries<TVisual, TLabel>)o, (double)args.OldValue, (double)args.NewValue)));

            // From here on each default is read from _defaultPieSeries at registration time. WPF
            // raises a change only when the effective value differs. On a fresh wrapper, setting a
            // property to this default therefore does not run MapChangeToBaseType, and _baseType
            // keeps the value its own constructor gave it.
            StrokeProperty = DependencyProperty.Register(nameof(Stroke), typeof(LiveChartsCore.Painting.Paint), owner, new PropertyMetadata(_defaultPieSeries.Stroke));
            FillProperty = DependencyProperty.Register(nameof(Fill), typeof(LiveChartsCore.Painting.Paint), owner, new PropertyMetadata(_defaultPieSeries.Fill));
            PushoutProperty = DependencyProperty.Register(nameof(Pushout), typeof(double), owner, new PropertyMetadata(_defaultPieSeries.Pushout));
            InnerRadiusProperty = DependencyProperty.Register(nameof(InnerRadius), typeof(double), owner, new PropertyMetadata(_defaultPieSeries.InnerRadius));
            OuterRadiusOffsetProperty = DependencyProperty.Register(nameof(OuterRadiusOffset), typeof(double), owner, new PropertyMetadata(_defaultPieSeries.OuterRadiusOffset));
            HoverPushoutProperty = DependencyProperty.Register(nameof(HoverPushout), typeof(double), owner, new PropertyMetadata(_defaultPieSeries.HoverPushout));
            RelativeInnerRadiusProperty = DependencyProperty.Register(nameof(RelativeInnerRadius), typeof(double), owner, new PropertyMetadata(_defaultPieSeries.RelativeInnerRadius));
            RelativeOuterRadiusProperty = DependencyProperty.Register(nameof(RelativeOuterRadius), typeof(double), owner, new PropertyMetadata(_defaultPieSeries.RelativeOuterRadius));
            MaxRadialColumnWidthProperty = DependencyProperty.Register(nameof(MaxRadialColumnWidth), typeof(double), owner, new PropertyMetadata(_defaultPieSeries.MaxRadialColumnWidth));
            RadialAlignProperty = DependencyProperty.Register(nameof(RadialAlign), typeof(LiveChartsCore.Measure.RadialAlignment), owner, new PropertyMetadata(_defaultPieSeries.RadialAlign));
            CornerRadiusProperty = DependencyProperty.Register(nameof(CornerRadius), typeof(double), owner, new PropertyMetadata(_defaultPieSeries.CornerRadius));
            InvertedCornerRadiusProperty = DependencyProperty.Register(nameof(InvertedCornerRadius), typeof(bool), owner, new PropertyMetadata(_defaultPieSeries.InvertedCornerRadius));
            IsFillSeriesProperty = DependencyProperty.Register(nameof(IsFillSeries), typeof(bool), owner, new PropertyMetadata(_defaultPieSeries.IsFillSeries));
            IsRelativeToMinValueProperty = DependencyProperty.Register(nameof(IsRelativeToMinValue), typeof(bool), owner, new PropertyMetadata(_defaultPieSeries.IsRelativeToMinValue));
            DataLabelsPositionProperty = DependencyProperty.Register(nameof(DataLabelsPosition), typeof(LiveChartsCore.Measure.PolarLabelsPosition), owner, new PropertyMetadata(_defaultPieSeries.DataLabelsPosition));
            // Registered with the untyped Func<ChartPoint, string>, the same delegate type the
            // public ToolTipLabelFormatter property exposes.
            ToolTipLabelFormatterProperty = DependencyProperty.Register(nameof(ToolTipLabelFormatter), typeof(Func<Kernel.ChartPoint, string>), owner, new PropertyMetadata(_defaultPieSeries.ToolTipLabelFormatter));
            SeriesPropertiesProperty = DependencyProperty.Register(nameof(SeriesProperties), typeof(Kernel.SeriesProperties), owner, new PropertyMetadata(_defaultPieSeries.SeriesProperties));
            SeriesNameProperty = DependencyProperty.Register(nameof(SeriesName), typeof(string), owner, new PropertyMetadata(_defaultPieSeries.Name));
            // The default comes from the Values of an empty PieSeries; a wrapper whose Values is
            // never set does not pass through ValuesMap.
            ValuesProperty = DependencyProperty.Register(nameof(Values), typeof(object), owner, new PropertyMetadata(_defaultPieSeries.Values));
            PivotProperty = DependencyProperty.Register(nameof(Pivot), typeof(double), owner, new PropertyMetadata(_defaultPieSeries.Pivot));
            MappingProperty = DependencyProperty.Register(nameof(Mapping), typeof(Func<Defaults.ObservableValue, int, Kernel.Coordinate>), owner, new PropertyMetadata(_defaultPieSeries.Mapping));
            GeometrySvgProperty = DependencyProperty.Register(nameof(GeometrySvg), typeof(string), owner, new PropertyMetadata(_defaultPieSeries.GeometrySvg));
            ZIndexProperty = DependencyProperty.Register(nameof(ZIndex), typeof(int), owner, new PropertyMetadata(_defaultPieSeries.ZIndex));
            DataLabelsFormatterProperty = DependencyProperty.Register(nameof(DataLabelsFormatter), typeof(Func<Kernel.ChartPoint, string>), owner, new PropertyMetadata(_defaultPieSeries.DataLabelsFormatter));
            IsHoverableProperty = DependencyProperty.Register(nameof(IsHoverable), typeof(bool), owner, new PropertyMetadata(_defaultPieSeries.IsHoverable));
            IsVisibleAtLegendProperty = DependencyProperty.Register(nameof(IsVisibleAtLegend), typeof(bool), owner, new PropertyMetadata(_defaultPieSeries.IsVisibleAtLegend));
            DataPaddingProperty = DependencyProperty.Register(nameof(DataPadding), typeof(LiveChartsCore.Drawing.LvcPoint), owner, new PropertyMetadata(_defaultPieSeries.DataPadding));
            // Registered as a nullable TimeSpan, so null is an accepted value and is passed on to
            // _baseType unchanged.
            AnimationsSpeedProperty = DependencyProperty.Register(nameof(AnimationsSpeed), typeof(TimeSpan?), owner, new PropertyMetadata(_defaultPieSeries.AnimationsSpeed));
            EasingFunctionProperty = DependencyProperty.Register(nameof(EasingFunction), typeof(Func<float, float>), owner, new PropertyMetadata(_defaultPieSeries.EasingFunction));
            MiniatureShapeSizeProperty = DependencyProperty.Register(nameof(MiniatureShapeSize), typeof(double), owner, new PropertyMetadata(_defaultPieSeries.MiniatureShapeSize));
            MiniatureStrokeThicknessProperty = DependencyProperty.Register(nameof(MiniatureStrokeThickness), typeof(double), owner, new PropertyMetadata(_defaultPieSeries.MiniatureStrokeThickness));
            ShowDataLabelsProperty = DependencyProperty.Register(nameof(ShowDataLabels), typeof(bool), owner, new PropertyMetadata(_defaultPieSeries.ShowDataLabels));
            DataLabelsPaintProperty = DependencyProperty.Register(nameof(DataLabelsPaint), typeof(LiveChartsCore.Painting.Paint), owner, new PropertyMetadata(_defaultPieSeries.DataLabelsPaint));
            DataLabelsSizeProperty = DependencyProperty.Register(nameof(DataLabelsSize), typeof(double), owner, new PropertyMetadata(_defaultPieSeries.DataLabelsSize));
            DataLabelsRotationProperty = DependencyProperty.Register(nameof(DataLabelsRotation), typeof(double), owner, new PropertyMetadata(_defaultPieSeries.DataLabelsRotation));
            DataLabelsPaddingProperty = DependencyProperty.Register(nameof(DataLabelsPadding), typeof(LiveChartsCore.Drawing.Padding), owner, new PropertyMetadata(_defaultPieSeries.DataLabelsPadding));
            DataLabelsMaxWidthProperty = DependencyProperty.Register(nameof(DataLabelsMaxWidth), typeof(double), owner, new PropertyMetadata(_defaultPieSeries.DataLabelsMaxWidth));
            TagProperty = DependencyProperty.Register(nameof(Tag), typeof(object), owner, new PropertyMetadata(_defaultPieSeries.Tag));
            IsVisibleProperty = DependencyProperty.Register(nameof(IsVisible), typeof(bool), owner, new PropertyMetadata(_defaultPieSeries.IsVisible));
        }

        /// <summary>
        /// Order matters here. _value and _baseType must be assigned before Setup runs, because
        /// Setup reads both fields. _setCommands is created before Setup as well, ahead of any
        /// command property change.
        /// </summary>
        public XamlGaugeSeries()
        {
            // Starts at 0, matching the 0d default of GaugeValueProperty, so the drawn point and
            // GaugeValue agree before anything is set.
            _value = new Defaults.ObservableValue(0);
            _baseType = new PieSeries<Defaults.ObservableValue, TVisual, TLabel>();
            _setCommands = new HashSet<string>();
            Setup(this, _value, _baseType.DataFactory);
        }

        /// <summary>
        /// Virtual, so a derived wrapper can replace this call. The body reads _value and
        /// _baseType.DataFactory from the fields; in the constructor those are the same objects
        /// passed as the value and dataFactory arguments.
        /// </summary>
        internal virtual void Setup(
            IXamlWrapper<LiveChartsCore.Kernel.Sketches.IPieSeries> series,
            Defaults.ObservableValue value,
            Kernel.Providers.DataFactory<LiveChartsCore.Defaults.ObservableValue> dataFactory)
        {
            // Hands this wrapper, the shared gauge point and the wrapped series' data factory to
            // XamlGeneration.SetupGaugeSeries. Both fields must already be assigned when this line
            // runs.
            LiveChartsCore.Generators.XamlGeneration.SetupGaugeSeries(this, _value, _baseType.DataFactory);
        }

        /// <summary>
        /// Gets or sets the gauge value.
        /// </summary>
        public double GaugeValue
        {
            // Reads the dependency property rather than _baseType, because the gauge reading lives
            // in _value and not in a PieSeries setting.
            get => (double)GetValue(GaugeValueProperty);
            // The new value reaches _value through the callback registered in the static
            // constructor. Assigning the value GaugeValue already holds raises no callback.
            set => SetValue(GaugeValueProperty, value);
        }

        /// <summary>
        /// Static so the registration lambda can call it; the series argument is how it reaches
        /// that instance's _value.
        /// </summary>
        private static void OnGaugeValueChanged(XamlGaugeSeries<TVisual, TLabel> series, double oldValue, double newValue)
        {
            // Only the new value is used. Writing into the existing ObservableValue, instead of
            // replacing it, keeps the same point that Setup received. Example: setting GaugeValue
            // to 10 and then 75 leaves _value.Value at 75 on the same _value object.
            series._value.Value = newValue;
        }

        /// <inheritdoc cref="XamlSeries.WrappedSeries"/>
        protected override ISeries WrappedSeries => _baseType;

        /// <inheritdoc cref="IXamlWrapper{TWrappedObjet}.WrappedObject"/>
        PieSeries<Defaults.ObservableValue, TVisual, TLabel> IXamlWrapper<PieSeries<Defaults.ObservableValue, TVisual, TLabel>>.WrappedObject => _baseType;

        /// <summary>
        /// Gets or sets a function to format the tool tip label.
        /// </summary>
        Func<Kernel.ChartPoint, string> Kernel.Sketches.IPieSeries.TooltipLabelFormatter { get => ((Kernel.Sketches.IPieSeries)_baseType).TooltipLabelFormatter; set => ((Kernel.Sketches.IPieSeries)_baseType).TooltipLabelFormatter = value; }

        /// <inheritdoc cref="IInternalSeries.SeriesProperties"/>
        Kernel.SeriesProperties LiveChartsCore.IInternalSeries.SeriesProperties { get => ((IInternalSeries)_baseType).SeriesProperties; set => ((IInternalSeries)_baseType).SeriesProperties = value; }

        /// <inheritdoc cref="ISeries.Values"/>
        IEnumerable ISeries.Values { get => ((ISeries)_baseType).Values; set => ((ISeries)_baseType).Values = value; }

        /// <inheritdoc cref="ISeries.SeriesId"/>
        int ISeries.SeriesId { get => ((ISeries)_baseType).SeriesId; set => ((ISeries)_baseType).SeriesId = value; }

        /// <inheritdoc cref="ISeries.RequiresFindClosestOnPointerDown"/>
        bool ISeries.RequiresFindClosestOnPointerDown => ((ISeries)_baseType).RequiresFindClosestOnPointerDown;

        /// <inheritdoc cref="ISeries.DataLabelsFormatter"/>
        Func<Kernel.ChartPoint, string> ISeries.DataLabelsFormatter { get => ((ISeries)_baseType).DataLabelsFormatter; set => ((ISeries)_baseType).DataLabelsFormatter = value; }

        /// <inheritdoc cref="ISeries.DataFactory"/>
        public Kernel.Providers.DataFactory<Defaults.ObservableValue> DataFactory => _baseType.DataFactory;

        /// <inheritdoc cref="ISeries.VisualStates"/>
        public LiveChartsCore.VisualStates.VisualStatesDictionary VisualStates => _baseType.VisualStates;

        /// <inheritdoc cref="Kernel.IChartElement.ChartElementSource"/>
        Kernel.ChartElement Kernel.IChartElement.ChartElementSource => ((Kernel.IChartElement)_baseType).ChartElementSource;

        /// <inheritdoc cref="Kernel.Sketches.IStrokedAndFilled.Stroke"/>
        [System.ComponentModel.TypeConverter(typeof(SkiaSharpView.TypeConverters.HexToPaintTypeConverter))]
        public LiveChartsCore.Painting.Paint? Stroke { get => _baseType.Stroke; set => SetValue(StrokeProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.IStrokedAndFilled.Fill"/>
        [System.ComponentModel.TypeConverter(typeof(SkiaSharpView.TypeConverters.HexToPaintTypeConverter))]
        public LiveChartsCore.Painting.Paint? Fill { get => _baseType.Fill; set => SetValue(FillProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.IPieSeries.Pushout"/>
        public double Pushout { get => _baseType.Pushout; set => SetValue(PushoutProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.IPieSeries.InnerRadius"/>
        public double InnerRadius { get => _baseType.InnerRadius; set => SetValue(InnerRadiusProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.IPieSeries.OuterRadiusOffset"/>
        public double OuterRadiusOffset { get => _baseType.OuterRadiusOffset; set => SetValue(OuterRadiusOffsetProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.IPieSeries.HoverPushout"/>
        public double HoverPushout { get => _baseType.HoverPushout; set => SetValue(HoverPushoutProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.IPieSeries.RelativeInnerRadius"/>
        public double RelativeInnerRadius { get => _baseType.RelativeInnerRadius; set => SetValue(RelativeInnerRadiusProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.IPieSeries.RelativeOuterRadius"/>
        public double RelativeOuterRadius { get => _baseType.RelativeOuterRadius; set => SetValue(RelativeOuterRadiusProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.IPieSeries.MaxRadialColumnWidth"/>
        public double MaxRadialColumnWidth { get => _baseType.MaxRadialColumnWidth; set => SetValue(MaxRadialColumnWidthProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.IPieSeries.RadialAlign"/>
        public LiveChartsCore.Measure.RadialAlignment RadialAlign { get => _baseType.RadialAlign; set => SetValue(RadialAlignProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.IPieSeries.CornerRadius"/>
        public double CornerRadius { get => _baseType.CornerRadius; set => SetValue(CornerRadiusProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.IPieSeries.InvertedCornerRadius"/>
        public bool InvertedCornerRadius { get => _baseType.InvertedCornerRadius; set => SetValue(InvertedCornerRadiusProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.IPieSeries.IsFillSeries"/>
        public bool IsFillSeries { get => _baseType.IsFillSeries; set => SetValue(IsFillSeriesProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.IPieSeries.IsRelativeToMinValue"/>
        public bool IsRelativeToMinValue { get => _baseType.IsRelativeToMinValue; set => SetValue(IsRelativeToMinValueProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.IPieSeries.DataLabelsPosition"/>
        public LiveChartsCore.Measure.PolarLabelsPosition DataLabelsPosition { get => _baseType.DataLabelsPosition; set => SetValue(DataLabelsPositionProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.IPieSeries.ToolTipLabelFormatter"/>
        public Func<Kernel.ChartPoint, string>? ToolTipLabelFormatter { get => (Func<Kernel.ChartPoint, string>?)(object?)_baseType.ToolTipLabelFormatter; set => SetValue(ToolTipLabelFormatterProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.SeriesProperties"/>
        public Kernel.SeriesProperties SeriesProperties { get => _baseType.SeriesProperties; set => SetValue(SeriesPropertiesProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.Name"/>
        public string? SeriesName { get => _baseType.Name; set => SetValue(SeriesNameProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.Values"/>
        [System.ComponentModel.TypeConverter(typeof(SkiaSharpView.TypeConverters.ValuesTypeConverter))]
        public object? Values { get => _baseType.Values; set => SetValue(ValuesProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.Pivot"/>
        public double Pivot { get => _baseType.Pivot; set => SetValue(PivotProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.Mapping"/>
        public Func<Defaults.ObservableValue, int, Kernel.Coordinate>? Mapping { get => _baseType.Mapping; set => SetValue(MappingProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.GeometrySvg"/>
        public string? GeometrySvg { get => _baseType.GeometrySvg; set => SetValue(GeometrySvgProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.ZIndex"/>
        public int ZIndex { get => _baseType.ZIndex; set => SetValue(ZIndexProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.DataLabelsFormatter"/>
        public Func<Kernel.ChartPoint, string>? DataLabelsFormatter { get => (Func<Kernel.ChartPoint, string>?)(object?)_baseType.DataLabelsFormatter; set => SetValue(DataLabelsFormatterProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.IsHoverable"/>
        public bool IsHoverable { get => _baseType.IsHoverable; set => SetValue(IsHoverableProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.IsVisibleAtLegend"/>
        public bool IsVisibleAtLegend { get => _baseType.IsVisibleAtLegend; set => SetValue(IsVisibleAtLegendProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.DataPadding"/>
        [System.ComponentModel.TypeConverter(typeof(SkiaSharpView.TypeConverters.PointTypeConverter))]
        public LiveChartsCore.Drawing.LvcPoint DataPadding { get => _baseType.DataPadding; set => SetValue(DataPaddingProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.AnimationsSpeed"/>
        public TimeSpan? AnimationsSpeed { get => _baseType.AnimationsSpeed; set => SetValue(AnimationsSpeedProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.EasingFunction"/>
        public Func<float, float>? EasingFunction { get => _baseType.EasingFunction; set => SetValue(EasingFunctionProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.MiniatureShapeSize"/>
        public double MiniatureShapeSize { get => _baseType.MiniatureShapeSize; set => SetValue(MiniatureShapeSizeProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.MiniatureStrokeThickness"/>
        public double MiniatureStrokeThickness { get => _baseType.MiniatureStrokeThickness; set => SetValue(MiniatureStrokeThicknessProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.ShowDataLabels"/>
        public bool ShowDataLabels { get => _baseType.ShowDataLabels; set => SetValue(ShowDataLabelsProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.DataLabelsPaint"/>
        [System.ComponentModel.TypeConverter(typeof(SkiaSharpView.TypeConverters.HexToPaintTypeConverter))]
        public LiveChartsCore.Painting.Paint? DataLabelsPaint { get => _baseType.DataLabelsPaint; set => SetValue(DataLabelsPaintProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.DataLabelsSize"/>
        public double DataLabelsSize { get => _baseType.DataLabelsSize; set => SetValue(DataLabelsSizeProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.DataLabelsRotation"/>
        public double DataLabelsRotation { get => _baseType.DataLabelsRotation; set => SetValue(DataLabelsRotationProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.DataLabelsPadding"/>
        [System.ComponentModel.TypeConverter(typeof(SkiaSharpView.TypeConverters.PaddingTypeConverter))]
        public LiveChartsCore.Drawing.Padding DataLabelsPadding { get => _baseType.DataLabelsPadding; set => SetValue(DataLabelsPaddingProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.DataLabelsMaxWidth"/>
        public double DataLabelsMaxWidth { get => _baseType.DataLabelsMaxWidth; set => SetValue(DataLabelsMaxWidthProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.Tag"/>
        public object? Tag { get => _baseType.Tag; set => SetValue(TagProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.IsVisible"/>
        public bool IsVisible { get => _baseType.IsVisible; set => SetValue(IsVisibleProperty, value); }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.PointMeasured"/>
        public event Action<Kernel.ChartPoint<Defaults.ObservableValue, TVisual, TLabel>> PointMeasured
        {
            // Handlers are added directly to _baseType's event. They sit alongside the bridge
            // handler that MapChangeToBaseType attaches when PointMeasuredCommand first changes,
            // and both run when the series raises the event.
            add => _baseType.PointMeasured += value;
            remove => _baseType.PointMeasured -= value;
        }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.PointMeasured"/>
        public ICommand? PointMeasuredCommand
        {
            // Reads the dependency property, not _baseType, because the command is stored only on
            // the wrapper. The bridge handler calls this getter every time the event fires, so it
            // always sees the current command.
            get => (ICommand?)GetValue(PointMeasuredCommandProperty);
            set => SetValue(PointMeasuredCommandProperty, value);
        }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.PointCreated"/>
        public event Action<Kernel.ChartPoint<Defaults.ObservableValue, TVisual, TLabel>> PointCreated
        {
            // Goes straight to _baseType, like PointMeasured; PointCreatedCommand's bridge handler
            // shares this event.
            add => _baseType.PointCreated += value;
            remove => _baseType.PointCreated -= value;
        }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.PointCreated"/>
        public ICommand? PointCreatedCommand
        {
            get => (ICommand?)GetValue(PointCreatedCommandProperty);
            set => SetValue(PointCreatedCommandProperty, value);
        }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.DataPointerDown"/>
        public event Kernel.Events.ChartPointsHandler<Defaults.ObservableValue, TVisual, TLabel> DataPointerDown
        {
            // Handlers receive the chart view and the typed points and are stored on _baseType.
            // The DataPointerDownCommand bridge hooks the same event.
            add => _baseType.DataPointerDown += value;
            remove => _baseType.DataPointerDown -= value;
        }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.DataPointerDown"/>
        public ICommand? DataPointerDownCommand
        {
            get => (ICommand?)GetValue(DataPointerDownCommandProperty);
            set => SetValue(DataPointerDownCommandProperty, value);
        }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.ChartPointPointerHover"/>
        public event Kernel.Events.ChartPointHandler<Defaults.ObservableValue, TVisual, TLabel> ChartPointPointerHover
        {
            // Stored on _baseType. The ChartPointPointerHoverCommand bridge subscribes to this
            // same event once that command is first set.
            add => _baseType.ChartPointPointerHover += value;
            remove => _baseType.ChartPointPointerHover -= value;
        }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.ChartPointPointerHoverCommand"/>
        public ICommand? ChartPointPointerHoverCommand
        {
            get => (ICommand?)GetValue(ChartPointPointerHoverCommandProperty);
            set => SetValue(ChartPointPointerHoverCommandProperty, value);
        }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.ChartPointPointerHoverLost"/>
        public event Kernel.Events.ChartPointHandler<Defaults.ObservableValue, TVisual, TLabel> ChartPointPointerHoverLost
        {
            // Same forwarding as ChartPointPointerHover, for the hover-lost event.
            add => _baseType.ChartPointPointerHoverLost += value;
            remove => _baseType.ChartPointPointerHoverLost -= value;
        }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.ChartPointPointerHoverLostCommand"/>
        public ICommand? ChartPointPointerHoverLostCommand
        {
            get => (ICommand?)GetValue(ChartPointPointerHoverLostCommandProperty);
            set => SetValue(ChartPointPointerHoverLostCommandProperty, value);
        }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.ChartPointPointerDown"/>
        public event Kernel.Events.ChartPointHandler<Defaults.ObservableValue, TVisual, TLabel> ChartPointPointerDown
        {
            // Same forwarding as ChartPointPointerHover, for the pointer-down event on a single
            // point.
            add => _baseType.ChartPointPointerDown += value;
            remove => _baseType.ChartPointPointerDown -= value;
        }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.ChartPointPointerDownCommand"/>
        public ICommand? ChartPointPointerDownCommand
        {
            get => (ICommand?)GetValue(ChartPointPointerDownCommandProperty);
            set => SetValue(ChartPointPointerDownCommandProperty, value);
        }

        /// <inheritdoc cref="Kernel.IChartElement.PropertyChanged"/>
        public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged
        {
            // Subscriptions are attached to _baseType's event, so subscribers hear the changes the
            // wrapped series raises. The wrapper declares no separate backing event of its own.
            add => _baseType.PropertyChanged += value;
            remove => _baseType.PropertyChanged -= value;
        }

        /// <inheritdoc cref="Kernel.IChartElement.PropertyChanged"/>
        public ICommand? PropertyChangedCommand
        {
            // Stored only on the wrapper. The bridge handler attached to _baseType.PropertyChanged
            // reads it at each event.
            get => (ICommand?)GetValue(PropertyChangedCommandProperty);
            set => SetValue(PropertyChangedCommandProperty, value);
        }

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.Invalidate(Chart)"/>
        public void Invalidate(Chart chart) => _baseType.Invalidate(chart);

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.GetBounds(Chart)"/>
        public LiveChartsCore.Measure.DimensionalBounds GetBounds(Chart chart) => _baseType.GetBounds(chart);

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.GetMiniatureGeometry(ChartPoint)"/>
        public LiveChartsCore.Drawing.IDrawnElement GetMiniatureGeometry(Kernel.ChartPoint point) => _baseType.GetMiniatureGeometry(point);

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.GetPrimaryToolTipText(ChartPoint)"/>
        public string GetPrimaryToolTipText(Kernel.ChartPoint point) => _baseType.GetPrimaryToolTipText(point);

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.GetSecondaryToolTipText(ChartPoint)"/>
        public string GetSecondaryToolTipText(Kernel.ChartPoint point) => _baseType.GetSecondaryToolTipText(point);

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.GetStackGroup()"/>
        public int GetStackGroup() => _baseType.GetStackGroup();

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.SoftDeleteOrDispose(Kernel.Sketches.IChartView)"/>
        public void SoftDeleteOrDispose(Kernel.Sketches.IChartView chart) => _baseType.SoftDeleteOrDispose(chart);

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.RestartAnimations"/>
        public void RestartAnimations() => _baseType.RestartAnimations();

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.GetDataLabelText(ChartPoint)"/>
        public string GetDataLabelText(Kernel.ChartPoint point) => _baseType.GetDataLabelText(point);

        /// <inheritdoc cref="Kernel.IChartElement.RemoveFromUI(Chart)"/>
        public void RemoveFromUI(Chart chart) => _baseType.RemoveFromUI(chart);

        /// <inheritdoc cref="Kernel.Sketches.ICartesianSeries{TModel, TVisual, TLabel}.ConvertToTypedChartPoint(ChartPoint)"/>
        public Kernel.ChartPoint<Defaults.ObservableValue, TVisual, TLabel> ConvertToTypedChartPoint(Kernel.ChartPoint point) => _baseType.ConvertToTypedChartPoint(point);

        /// <inheritdoc cref="Kernel.IChartElement.RemoveOldPaints(Kernel.Sketches.IChartView)"/>
        public void RemoveOldPaints(Kernel.Sketches.IChartView chart) => _baseType.RemoveOldPaints(chart);

        /// <summary>
        /// The ISeries members from here on are implemented explicitly. They are reachable only
        /// through an ISeries reference, and each one forwards to the same member of _baseType cast
        /// to ISeries.
        /// </summary>
        IEnumerable<Kernel.ChartPoint> ISeries.Fetch(Chart chart) => ((ISeries)_baseType).Fetch(chart);

        /// <summary>
        /// Hit-testing is answered entirely by _baseType, using the same pointer position, strategy
        /// and purpose.
        /// </summary>
        IEnumerable<Kernel.ChartPoint> ISeries.FindHitPoints(Chart chart, LiveChartsCore.Drawing.LvcPoint pointerPosition, LiveChartsCore.Measure.FindingStrategy strategy, LiveChartsCore.Measure.FindPointFor findPointFor) => ((ISeries)_baseType).FindHitPoints(chart, pointerPosition, strategy, findPointFor);

        /// <summary>
        /// Pointer enter and leave notifications go to _baseType, which owns the drawn geometry for
        /// the point.
        /// </summary>
        void ISeries.OnPointerEnter(Kernel.ChartPoint point) => ((ISeries)_baseType).OnPointerEnter(point);

        void ISeries.OnPointerLeft(Kernel.ChartPoint point) => ((ISeries)_baseType).OnPointerLeft(point);

        /// <summary>
        /// The chart view, the hit points and the pointer position are passed through unchanged.
        /// Whatever DataPointerDown raises comes from _baseType.
        /// </summary>
        void ISeries.OnDataPointerDown(Kernel.Sketches.IChartView chart, IEnumerable<Kernel.ChartPoint> points, LiveChartsCore.Drawing.LvcPoint pointer) => ((ISeries)_baseType).OnDataPointerDown(chart, points, pointer);

        /// <inheritdoc cref="DependencyObject.OnPropertyChanged(DependencyPropertyChangedEventArgs)"/>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            // The base call runs first, so the inherited handling of the change finishes before
            // the value is copied onto _baseType.
            base.OnPropertyChanged(args);
            // Every dependency-property change on this object passes through here, whether it came
            // from a CLR setter, a binding or a style. Bindings and styles set the value through
            // the property system without calling the CLR setters, so this override is what keeps
            // _baseType in step.
            MapChangeToBaseType(args.Property.Name);
        }

        /// <summary>
        /// Dispatches on the property's registered name, so each case label must equal the nameof
        /// used at registration. A renamed property whose case is not updated stops reaching
        /// _baseType without any error. Names with no case, including GaugeValue and the null
        /// default, fall through without effect. Each case reads the effective value with GetValue
        /// and casts it to the type of the series member.
        /// </summary>
        private void MapChangeToBaseType(string? propertyName = null)
        {
            switch (propertyName)
            {
                // A string converted by HexToPaintTypeConverter in XAML is stored in the
                // dependency property as a Paint, so it arrives here already in that form.
                case "Stroke":
                    _baseType.Stroke = (LiveChartsCore.Painting.Paint?)GetValue(StrokeProperty);
                    break;
                case "Fill":
                    _baseType.Fill = (LiveChartsCore.Painting.Paint?)GetValue(FillProperty);
                    break;
                case "Pushout":
                    _baseType.Pushout = (double)GetValue(PushoutProperty);
                    break;
                case "InnerRadius":
                    _baseType.InnerRadius = (double)GetValue(InnerRadiusProperty);
                    break;
                case "OuterRadiusOffset":
                    _baseType.OuterRadiusOffset = (double)GetValue(OuterRadiusOffsetProperty);
                    break;
                case "HoverPushout":
                    _baseType.HoverPushout = (double)GetValue(HoverPushoutProperty);
                    break;
                case "RelativeInnerRadius":
                    _baseType.RelativeInnerRadius = (double)GetValue(RelativeInnerRadiusProperty);
                    break;
                case "RelativeOuterRadius":
                    _baseType.RelativeOuterRadius = (double)GetValue(RelativeOuterRadiusProperty);
                    break;
                case "MaxRadialColumnWidth":
                    _baseType.MaxRadialColumnWidth = (double)GetValue(MaxRadialColumnWidthProperty);
                    break;
                // Enum values are stored boxed in the property system and are unboxed here to
                // RadialAlignment.
                case "RadialAlign":
                    _baseType.RadialAlign = (LiveChartsCore.Measure.RadialAlignment)GetValue(RadialAlignProperty);
                    break;
                case "CornerRadius":
                    _baseType.CornerRadius = (double)GetValue(CornerRadiusProperty);
                    break;
                case "InvertedCornerRadius":
                    _baseType.InvertedCornerRadius = (bool)GetValue(InvertedCornerRadiusProperty);
                    break;
                case "IsFillSeries":
                    _baseType.IsFillSeries = (bool)GetValue(IsFillSeriesProperty);
                    break;
                case "IsRelativeToMinValue":
                    _baseType.IsRelativeToMinValue = (bool)GetValue(IsRelativeToMinValueProperty);
                    break;
                case "DataLabelsPosition":
                    _baseType.DataLabelsPosition = (LiveChartsCore.Measure.PolarLabelsPosition)GetValue(DataLabelsPositionProperty);
                    break;
                // The property holds the untyped Func<ChartPoint, string>, while the series member
                // takes the form typed on ChartPoint<ObservableValue, TVisual, TLabel>, so the
                // value is cast to that delegate type here.
                case "ToolTipLabelFormatter":
                    _baseType.ToolTipLabelFormatter = (Func<Kernel.ChartPoint<Defaults.ObservableValue, TVisual, TLabel>, string>?)GetValue(ToolTipLabelFormatterProperty);
                    break;
                case "SeriesProperties":
                    _baseType.SeriesProperties = (Kernel.SeriesProperties)GetValue(SeriesPropertiesProperty);
                    break;
                // This is where the wrapper's SeriesName is bridged to the series' Name.
                case "SeriesName":
                    _baseType.Name = (string?)GetValue(SeriesNameProperty);
                    break;
                // Values is the only case that is not assigned directly: the raw object from
                // ValuesProperty is handed to ValuesMap.
                case "Values":
                    ValuesMap(GetValue(ValuesProperty));
                    break;
                case "Pivot":
                    _baseType.Pivot = (double)GetValue(PivotProperty);
                    break;
                // The cast is to a nullable delegate, so clearing Mapping passes null on to
                // _baseType.
                case "Mapping":
                    _baseType.Mapping = (Func<Defaults.ObservableValue, int, Kernel.Coordinate>?)GetValue(MappingProperty);
                    break;
                case "GeometrySvg":
                    _baseType.GeometrySvg = (string?)GetValue(GeometrySvgProperty);
                    break;
                case "ZIndex":
                    _baseType.ZIndex = (int)GetValue(ZIndexProperty);
                    break;
                // Same cast as ToolTipLabelFormatter: from the untyped delegate the property holds
                // to the typed form the series member takes.
                case "DataLabelsFormatter":
                    _baseType.DataLabelsFormatter = (Func<Kernel.ChartPoint<Defaults.ObservableValue, TVisual, TLabel>, string>?)GetValue(DataLabelsFormatterProperty);
                    break;
                case "IsHoverable":
                    _baseType.IsHoverable = (bool)GetValue(IsHoverableProperty);
                    break;
                case "IsVisibleAtLegend":
                    _baseType.IsVisibleAtLegend = (bool)GetValue(IsVisibleAtLegendProperty);
                    break;
                case "DataPadding":
                    _baseType.DataPadding = (LiveChartsCore.Drawing.LvcPoint)GetValue(DataPaddingProperty);
                    break;
                case "AnimationsSpeed":
                    _baseType.AnimationsSpeed = (TimeSpan?)GetValue(AnimationsSpeedProperty);
                    break;
                case "EasingFunction":
                    _baseType.EasingFunction = (Func<float, float>?)GetValue(EasingFunctionProperty);
                    break;
                case "MiniatureShapeSize":
                    _baseType.MiniatureShapeSize = (double)GetValue(MiniatureShapeSizeProperty);
                    break;
                case "MiniatureStrokeThickness":
                    _baseType.MiniatureStrokeThickness = (double)GetValue(MiniatureStrokeThicknessProperty);
                    break;
                case "ShowDataLabels":
                    _baseType.ShowDataLabels = (bool)GetValue(ShowDataLabelsProperty);
                    break;
                case "DataLabelsPaint":
                    _baseType.DataLabelsPaint = (LiveChartsCore.Painting.Paint?)GetValue(DataLabelsPaintProperty);
                    break;
                case "DataLabelsSize":
                    _baseType.DataLabelsSize = (double)GetValue(DataLabelsSizeProperty);
                    break;
                case "DataLabelsRotation":
                    _baseType.DataLabelsRotation = (double)GetValue(DataLabelsRotationProperty);
                    break;
                case "DataLabelsPadding":
                    _baseType.DataLabelsPadding = (LiveChartsCore.Drawing.Padding)GetValue(DataLabelsPaddingProperty);
                    break;
                case "DataLabelsMaxWidth":
                    _baseType.DataLabelsMaxWidth = (double)GetValue(DataLabelsMaxWidthProperty);
                    break;
                // Tag is an object on both sides, so it needs no cast.
                case "Tag":
                    _baseType.Tag = GetValue(TagProperty);
                    break;
                case "IsVisible":
                    _baseType.IsVisible = (bool)GetValue(IsVisibleProperty);
                    break;
                // Command cases copy no value. The first change of a command property records its
                // name and attaches a handler to the matching _baseType event. Later changes,
                // including a change back to null, take the early break, because the handler
                // already reads the property's current value each time the event fires.
                case "PointMeasuredCommand":
                    // Without this check each reassignment would add another handler, and one
                    // event would run the command once per earlier assignment. Example: setting
                    // the command to A, then B, then A again leaves one handler, which runs A.
                    if (_setCommands.Contains("PointMeasuredCommand")) break;
                    // The name is recorded before the handler is attached. This class never
                    // detaches the handler, so after a null assignment it stays subscribed and
                    // only skips the call.
                    _setCommands.Add("PointMeasuredCommand");
                    // The argument is already the typed chart point, so the command always
                    // receives ChartPoint<ObservableValue, TVisual, TLabel>.
                    _baseType.PointMeasured += (point) => { if (PointMeasuredCommand is not null && PointMeasuredCommand.CanExecute(point)) PointMeasuredCommand.Execute(point); };
                    break;
                case "PointCreatedCommand":
                    if (_setCommands.Contains("PointCreatedCommand")) break;
                    _setCommands.Add("PointCreatedCommand");
                    // Same one-time wiring and typed point as PointMeasuredCommand, for
                    // PointCreated.
                    _baseType.PointCreated += (point) => { if (PointCreatedCommand is not null && PointCreatedCommand.CanExecute(point)) PointCreatedCommand.Execute(point); };
                    break;
                // Pointer-down arrives as two event arguments: the chart view and the typed
                // points. CommandParameters.Create combines them into one object p, and that
                // object is what CanExecute and Execute receive.
                case "DataPointerDownCommand":
                    if (_setCommands.Contains("DataPointerDownCommand")) break;
                    _setCommands.Add("DataPointerDownCommand");
                    _baseType.DataPointerDown += (arg1, arg2) => { var p = CommandParameters.Create<Kernel.Sketches.IChartView, IEnumerable<Kernel.ChartPoint<Defaults.ObservableValue, TVisual, TLabel>>>(arg1, arg2); if (DataPointerDownCommand is not null && DataPointerDownCommand.CanExecute(p)) DataPointerDownCommand.Execute(p); };
                    break;
                // Same one-time bridge for hover, with the chart view paired with the single typed
                // point from the event.
                case "ChartPointPointerHoverCommand":
                    if (_setCommands.Contains("ChartPointPointerHoverCommand")) break;
                    _setCommands.Add("ChartPointPointerHoverCommand");
                    _baseType.ChartPointPointerHover += (arg1, arg2) => { var p = CommandParameters.Create<Kernel.Sketches.IChartView, Kernel.ChartPoint<Defaults.ObservableValue, TVisual, TLabel>>(arg1, arg2); if (ChartPointPointerHoverCommand is not null && ChartPointPointerHoverCommand.CanExecute(p)) ChartPointPointerHoverCommand.Execute(p); };
                    break;
                // Same bridge for hover lost, with the parameter built exactly as for hover.
                case "ChartPointPointerHoverLostCommand":
                    if (_setCommands.Contains("ChartPointPointerHoverLostCommand")) break;
                    _setCommands.Add("ChartPointPointerHoverLostCommand");
                    _baseType.ChartPointPointerHoverLost += (arg1, arg2) => { var p = CommandParameters.Create<Kernel.Sketches.IChartView, Kernel.ChartPoint<Defaults.ObservableValue, TVisual, TLabel>>(arg1, arg2); if (ChartPointPointerHoverLostCommand is not null && ChartPointPointerHoverLostCommand.CanExecute(p)) ChartPointPointerHoverLostCommand.Execute(p); };
                    break;
                // Same bridge for pointer-down on one point. It is kept separate from
                // DataPointerDownCommand, whose parameter carries a collection of points.
                case "ChartPointPointerDownCommand":
                    if (_setCommands.Contains("ChartPointPointerDownCommand")) break;
                    _setCommands.Add("ChartPointPointerDownCommand");
                    _baseType.ChartPointPointerDown += (arg1, arg2) => { var p = CommandParameters.Create<Kernel.Sketches.IChartView, Kernel.ChartPoint<Defaults.ObservableValue, TVisual, TLabel>>(arg1, arg2); if (ChartPointPointerDownCommand is not null && ChartPointPointerDownCommand.CanExecute(p)) ChartPointPointerDownCommand.Execute(p); };
                    break;
                // PropertyChanged supplies an object sender, which may be null, and
                // PropertyChangedEventArgs, so the parameter pairs those two types.
                case "PropertyChangedCommand":
                    if (_setCommands.Contains("PropertyChangedCommand")) break;
                    _setCommands.Add("PropertyChangedCommand");
                    // The handler is attached to _baseType, so the command runs for property
                    // changes the wrapped series raises, the same event that the PropertyChanged
                    // accessor exposes.
                    _baseType.PropertyChanged += (arg1, arg2) => { var p = CommandParameters.Create<object?, System.ComponentModel.PropertyChangedEventArgs>(arg1, arg2); if (PropertyChangedCommand is not null && PropertyChangedCommand.CanExecute(p)) PropertyChangedCommand.Execute(p); };
                    break;
            }
        }
    }
}
