/*
 * Exposes a box series to WPF and XAML by wrapping one BoxSeries instance and pairing each of its
 * settable options with a dependency property. Assigning a property calls SetValue; WPF then calls
 * OnPropertyChanged, which passes the property name to MapChangeToBaseType, and that switch reads
 * the new value with GetValue and copies it onto the wrapped series. Most getters read back from
 * the wrapped series rather than from the dependency-property store. Events, drawing, bounds and
 * hit-testing calls are forwarded to the wrapped series unchanged. Command properties are the
 * exception: they live only in the dependency-property store, and the first change of each one
 * subscribes a single handler on the matching wrapped-series event, which invokes whatever command
 * is current when that event fires.
 */
using System;
using System.Windows;
using LiveChartsCore.Painting;
using LiveChartsCore.SkiaSharpView.Drawing;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.Generators;
using LiveChartsCore.Measure;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Drawing;
using System.ComponentModel;
using LiveChartsCore.SkiaSharpView.TypeConverters;
using LiveChartsCore.VisualStates;
using System.Collections;
using System.Collections.Generic;
using LiveChartsCore.Kernel.Providers;
using LiveChartsCore.Kernel.Events;
using System.Windows.Input;

#pragma warning disable

namespace LiveChartsCore.SkiaSharpView.WPF;

/// <inheritdoc cref="BoxSeries{TModel, TVisual, TLabel}"/>
[XamlClass(typeof(BoxSeries<,,>), TVisual = typeof(BoxGeometry))]
public class XamlBoxSeries<TModel, TVisual, TLabel> : XamlSeries, IBoxSeries, IInternalSeries, IXamlWrapper<BoxSeries<TModel, TVisual, TLabel>>
    where TVisual : BaseBoxGeometry, new()
    where TLabel : BaseLabelGeometry, new()
{
#pragma warning restore

    /// <summary>
    /// Built once per closed generic type, because a generic class has separate static fields for
    /// each set of type arguments. Every dependency property registered below, except the command
    /// properties, takes its default from this instance. Static initializers run in textual order,
    /// so this field must stay above the registrations; otherwise they would read it while it is
    /// still null and the type initializer would throw. Each default is captured at registration,
    /// so reference-type defaults such as paints are the same objects for every wrapper of this
    /// closed type that keeps its default.
    /// </summary>
    private static readonly BoxSeries<TModel, TVisual, TLabel> _defaultBoxSeries = new();

    /// <summary>
    /// The maximum bar width property
    /// </summary>
    public static readonly DependencyProperty MaxBarWidthProperty =
        DependencyProperty.Register(
            nameof(MaxBarWidth), typeof(double), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.MaxBarWidth));

    /// <summary>
    /// The padding property
    /// </summary>
    public static readonly DependencyProperty PaddingProperty =
        DependencyProperty.Register(
            nameof(Padding), typeof(double), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.Padding));

    /// <summary>
    /// The stroke property
    /// </summary>
    public static readonly DependencyProperty StrokeProperty =
        DependencyProperty.Register(
            nameof(Stroke), typeof(Paint), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.Stroke));

    /// <summary>
    /// The fill property
    /// </summary>
    public static readonly DependencyProperty FillProperty =
        DependencyProperty.Register(
            nameof(Fill), typeof(Paint), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.Fill));

    /// <summary>
    /// The scales xat property.
    /// </summary>
    public static readonly DependencyProperty ScalesXAtProperty =
        DependencyProperty.Register(
            nameof(ScalesXAt), typeof(int), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.ScalesXAt));

    /// <summary>
    /// The scales yat property.
    /// </summary>
    public static readonly DependencyProperty ScalesYAtProperty =
        DependencyProperty.Register(
            nameof(ScalesYAt), typeof(int), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.ScalesYAt));

    /// <summary>
    /// The data labels position property.
    /// </summary>
    public static readonly DependencyProperty DataLabelsPositionProperty =
        DependencyProperty.Register(
            nameof(DataLabelsPosition), typeof(DataLabelsPosition), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.DataLabelsPosition));

    /// <summary>
    /// The data labels translate property
    /// </summary>
    public static readonly DependencyProperty DataLabelsTranslateProperty =
        DependencyProperty.Register(
            nameof(DataLabelsTranslate), typeof(LvcPoint?), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.DataLabelsTranslate));

    /// <summary>
    /// The x tool tip label formatter property
    /// </summary>
    public static readonly DependencyProperty XToolTipLabelFormatterProperty =
        DependencyProperty.Register(
            nameof(XToolTipLabelFormatter), typeof(Func<ChartPoint, string>), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.XToolTipLabelFormatter));

    /// <summary>
    /// The y tool tip label formatter property
    /// </summary>
    public static readonly DependencyProperty YToolTipLabelFormatterProperty =
        DependencyProperty.Register(
            nameof(YToolTipLabelFormatter), typeof(Func<ChartPoint, string>), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.YToolTipLabelFormatter));

    /// <summary>
    /// The clipping mode property
    /// </summary>
    public static readonly DependencyProperty ClippingModeProperty =
        DependencyProperty.Register(
            nameof(ClippingMode), typeof(ClipMode), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.ClippingMode));

    /// <summary>
    /// The series properties property
    /// </summary>
    public static readonly DependencyProperty SeriesPropertiesProperty =
        DependencyProperty.Register(
            nameof(SeriesProperties), typeof(SeriesProperties), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.SeriesProperties));

    /// <summary>
    /// The series name property
    /// </summary>
    public static readonly DependencyProperty SeriesNameProperty =
        DependencyProperty.Register(
            nameof(SeriesName), typeof(string), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.Name));

    /// <summary>
    /// The values property
    /// </summary>
    public static readonly DependencyProperty ValuesProperty =
        DependencyProperty.Register(
            nameof(Values), typeof(object), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.Values));

    /// <summary>
    /// The pivot property
    /// </summary>
    public static readonly DependencyProperty PivotProperty =
        DependencyProperty.Register(
            nameof(Pivot), typeof(double), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.Pivot));

    /// <summary>
    /// The mapping property
    /// </summary>
    public static readonly DependencyProperty MappingProperty =
        DependencyProperty.Register(
            nameof(Mapping), typeof(Func<TModel, int, Coordinate>), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.Mapping));

    /// <summary>
    /// The geometry SVG property
    /// </summary>
    public static readonly DependencyProperty GeometrySvgProperty =
        DependencyProperty.Register(
            nameof(GeometrySvg), typeof(string), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.GeometrySvg));

    /// <summary>
    /// The z index property
    /// </summary>
    public static readonly DependencyProperty ZIndexProperty =
        DependencyProperty.Register(
            nameof(ZIndex), typeof(int), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.ZIndex));

    /// <summary>
    /// The data labels formatter property
    /// </summary>
    public static readonly DependencyProperty DataLabelsFormatterProperty =
        DependencyProperty.Register(
            nameof(DataLabelsFormatter), typeof(Func<ChartPoint, string>), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.DataLabelsFormatter));

    /// <summary>
    /// The is hoverable property
    /// </summary>
    public static readonly DependencyProperty IsHoverableProperty =
        DependencyProperty.Register(
            nameof(IsHoverable), typeof(bool), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.IsHoverable));

    /// <summary>
    /// The is visible at legend property
    /// </summary>
    public static readonly DependencyProperty IsVisibleAtLegendProperty =
        DependencyProperty.Register(
            nameof(IsVisibleAtLegend), typeof(bool), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.IsVisibleAtLegend));

    /// <summary>
    /// The data padding property
    /// </summary>
    public static readonly DependencyProperty DataPaddingProperty =
        DependencyProperty.Register(
            nameof(DataPadding), typeof(LvcPoint), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.DataPadding));

    /// <summary>
    /// The animations speed property
    /// </summary>
    public static readonly DependencyProperty AnimationsSpeedProperty =
        DependencyProperty.Register(
            nameof(AnimationsSpeed), typeof(TimeSpan?), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.AnimationsSpeed));

    /// <summary>
    /// The easing function property
    /// </summary>
    public static readonly DependencyProperty EasingFunctionProperty =
        DependencyProperty.Register(
            nameof(EasingFunction), typeof(Func<float, float>), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.EasingFunction));

    /// <summary>
    /// The miniature shape size property
    /// </summary>
    public static readonly DependencyProperty MiniatureShapeSizeProperty =
        DependencyProperty.Register(
            nameof(MiniatureShapeSize), typeof(double), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.MiniatureShapeSize));

    /// <summary>
    /// The miniature stroke thickness property
    /// </summary>
    public static readonly DependencyProperty MiniatureStrokeThicknessProperty =
        DependencyProperty.Register(
            nameof(MiniatureStrokeThickness), typeof(double), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.MiniatureStrokeThickness));

    /// <summary>
    /// The show data labels property
    /// </summary>
    public static readonly DependencyProperty ShowDataLabelsProperty =
        DependencyProperty.Register(
            nameof(ShowDataLabels), typeof(bool), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.ShowDataLabels));

    /// <summary>
    /// The data labels paint property
    /// </summary>
    public static readonly DependencyProperty DataLabelsPaintProperty =
        DependencyProperty.Register(
            nameof(DataLabelsPaint), typeof(Paint), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.DataLabelsPaint));

    /// <summary>
    /// The data labels font size property
    /// </summary>
    public static readonly DependencyProperty DataLabelsSizeProperty =
        DependencyProperty.Register(
            nameof(DataLabelsSize), typeof(double), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.DataLabelsSize));

    /// <summary>
    /// The data labels rotation property
    /// </summary>
    public static readonly DependencyProperty DataLabelsRotationProperty =
        DependencyProperty.Register(
            nameof(DataLabelsRotation), typeof(double), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.DataLabelsRotation));

    /// <summary>
    /// The data labels padding property
    /// </summary>
    public static readonly DependencyProperty DataLabelsPaddingProperty =
        DependencyProperty.Register(
            nameof(DataLabelsPadding), typeof(Padding), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.DataLabelsPadding));

    /// <summary>
    /// The data labels max width property
    /// </summary>
    public static readonly DependencyProperty DataLabelsMaxWidthProperty =
        DependencyProperty.Register(
            nameof(DataLabelsMaxWidth), typeof(double), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.DataLabelsMaxWidth));

    /// <summary>
    /// The tag property
    /// </summary>
    public static readonly DependencyProperty TagProperty =
        DependencyProperty.Register(
            nameof(Tag), typeof(object), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.Tag));

    /// <summary>
    /// The is visible property
    /// </summary>
    public static readonly DependencyProperty IsVisibleProperty =
        DependencyProperty.Register(
            nameof(IsVisible), typeof(bool), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(_defaultBoxSeries.IsVisible));

    /// <summary>
    /// The point measured command property
    /// </summary>
    public static readonly DependencyProperty PointMeasuredCommandProperty =
        DependencyProperty.Register(
            nameof(PointMeasuredCommand), typeof(ICommand), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(null));

    /// <summary>
    /// The point created command property
    /// </summary>
    public static readonly DependencyProperty PointCreatedCommandProperty =
        DependencyProperty.Register(
            nameof(PointCreatedCommand), typeof(ICommand), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(null));

    /// <summary>
    /// The data pointer down command property
    /// </summary>
    public static readonly DependencyProperty DataPointerDownCommandProperty =
        DependencyProperty.Register(
            nameof(DataPointerDownCommand), typeof(ICommand), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(null));

    /// <summary>
    /// The chart point pointer hover command property
    /// </summary>
    public static readonly DependencyProperty ChartPointPointerHoverCommandProperty =
        DependencyProperty.Register(
            nameof(ChartPointPointerHoverCommand), typeof(ICommand), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(null));

    /// <summary>
    /// The chart point pointer hover lost command property
    /// </summary>
    public static readonly DependencyProperty ChartPointPointerHoverLostCommandProperty =
        DependencyProperty.Register(
            nameof(ChartPointPointerHoverLostCommand), typeof(ICommand), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(null));

    /// <summary>
    /// The chart point pointer down command property
    /// </summary>
    public static readonly DependencyProperty ChartPointPointerDownCommandProperty =
        DependencyProperty.Register(
            nameof(ChartPointPointerDownCommand), typeof(ICommand), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(null));

    /// <summary>
    /// The property changed command property
    /// </summary>
    public static readonly DependencyProperty PropertyChangedCommandProperty =
        DependencyProperty.Register(
            nameof(PropertyChangedCommand), typeof(ICommand), typeof(XamlBoxSeries<TModel, TVisual, TLabel>),
            new PropertyMetadata(null));

    /// <summary>
    /// The series that does the real work. Every value copied in MapChangeToBaseType, every
    /// forwarded call and every event subscription lands on this one instance. It starts with its
    /// own constructor defaults and is not synchronized at construction. A dependency property that
    /// is never changed therefore leaves the wrapped series at its own default, while GetValue
    /// returns the default taken from the static default instance.
    /// </summary>
    private readonly BoxSeries<TModel, TVisual, TLabel> _baseType = new();
    /// <summary>
    /// Holds the names of command properties whose relay handler is already subscribed on the
    /// wrapped series. MapChangeToBaseType checks it so that each command event gets at most one
    /// handler per wrapper, however many times the command is reassigned.
    /// </summary>
    private HashSet<string> _setCommands = new();

    /// <summary>
    /// Initializes a new instance of the <see cref="XamlBoxSeries{TModel, TVisual, TLabel}" /> class.
    /// </summary>
    public XamlBoxSeries()
    {
    }

    /// <summary>
    /// The wrapped series.
    /// </summary>
    protected override ISeries WrappedSeries { get => _baseType; }

    /// <summary>
    /// Returns the same wrapped instance as WrappedSeries, so code that unwraps through either
    /// member reaches one shared object and sees the values copied into it.
    /// </summary>
    BoxSeries<TModel, TVisual, TLabel> IXamlWrapper<BoxSeries<TModel, TVisual, TLabel>>.WrappedObject => _baseType;

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.DataFactory"/>
    public DataFactory<TModel> DataFactory => _baseType.DataFactory;

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.VisualStates"/>
    public VisualStatesDictionary VisualStates => _baseType.VisualStates;

    /// <inheritdoc cref="IChartElement.ChartElementSource"/>
    ChartElement IChartElement.ChartElementSource => ((IChartElement)_baseType).ChartElementSource;

    /// <inheritdoc cref="IBoxSeries.MaxBarWidth"/>
    public double MaxBarWidth { get => _baseType.MaxBarWidth; set => SetValue(MaxBarWidthProperty, value); }

    /// <inheritdoc cref="IBoxSeries.Padding"/>
    public double Padding { get => _baseType.Padding; set => SetValue(PaddingProperty, value); }

    ///<inheritdoc cref="IStrokedAndFilled.Stroke"/>
    [TypeConverter(typeof(HexToPaintTypeConverter))]
    public Paint? Stroke { get => _baseType.Stroke; set => SetValue(StrokeProperty, value); }

    ///<inheritdoc cref="IStrokedAndFilled.Fill"/>
    [TypeConverter(typeof(HexToPaintTypeConverter))]
    public Paint? Fill { get => _baseType.Fill; set => SetValue(FillProperty, value); }

    /// <inheritdoc cref="ICartesianSeries.ScalesXAt"/>
    public int ScalesXAt { get => _baseType.ScalesXAt; set => SetValue(ScalesXAtProperty, value); }

    /// <inheritdoc cref="ICartesianSeries.ScalesYAt"/>
    public int ScalesYAt { get => _baseType.ScalesYAt; set => SetValue(ScalesYAtProperty, value); }

    /// <inheritdoc cref="ICartesianSeries.DataLabelsPosition"/>
    public DataLabelsPosition DataLabelsPosition { get => _baseType.DataLabelsPosition; set => SetValue(DataLabelsPositionProperty, value); }

    /// <inheritdoc cref="ICartesianSeries.DataLabelsTranslate"/>
    [TypeConverter(typeof(PointTypeConverter))]
    public LvcPoint? DataLabelsTranslate { get => _baseType.DataLabelsTranslate; set => SetValue(DataLabelsTranslateProperty, value); }

    /// <inheritdoc cref="ICartesianSeries.XToolTipLabelFormatter"/>
    Func<ChartPoint, string>? ICartesianSeries.XToolTipLabelFormatter { get => ((ICartesianSeries)_baseType).XToolTipLabelFormatter; set => ((ICartesianSeries)_baseType).XToolTipLabelFormatter = value; }

    /// <inheritdoc cref="ICartesianSeries.XToolTipLabelFormatter"/>
    public Func<ChartPoint, string>? XToolTipLabelFormatter { get => (Func<ChartPoint, string>?)_baseType.XToolTipLabelFormatter; set => SetValue(XToolTipLabelFormatterProperty, value); }

    /// <inheritdoc cref="ICartesianSeries.YToolTipLabelFormatter"/>
    Func<ChartPoint, string>? ICartesianSeries.YToolTipLabelFormatter { get => ((ICartesianSeries)_baseType).YToolTipLabelFormatter; set => ((ICartesianSeries)_baseType).YToolTipLabelFormatter = value; }

    /// <inheritdoc cref="ICartesianSeries.YToolTipLabelFormatter"/>
    public Func<ChartPoint, string>? YToolTipLabelFormatter { get => (Func<ChartPoint, string>?)_baseType.YToolTipLabelFormatter; set => SetValue(YToolTipLabelFormatterProperty, value); }

    /// <inheritdoc cref="ICartesianSeries.ClippingMode"/>
    public ClipMode ClippingMode { get => _baseType.ClippingMode; set => SetValue(ClippingModeProperty, value); }

    /// <inheritdoc cref="IInternalSeries.SeriesProperties"/>
    SeriesProperties IInternalSeries.SeriesProperties { get => ((IInternalSeries)_baseType).SeriesProperties; set => ((IInternalSeries)_baseType).SeriesProperties = value; }

    /// <inheritdoc cref="ISeries.SeriesProperties"/>
    public SeriesProperties SeriesProperties { get => _baseType.SeriesProperties; set => SetValue(SeriesPropertiesProperty, value); }

    /// <inheritdoc cref="ISeries.Name"/>
    public string? SeriesName { get => _baseType.Name; set => SetValue(SeriesNameProperty, value); }

    /// <inheritdoc cref="ISeries.Values"/>
    [TypeConverter(typeof(ValuesTypeConverter))]
    IEnumerable ISeries.Values { get => ((ISeries)_baseType).Values; set => ((ISeries)_baseType).Values = value; }

    /// <inheritdoc cref="ISeries.Values"/>
    [TypeConverter(typeof(ValuesTypeConverter))]
    public object? Values { get => _baseType.Values; set => SetValue(ValuesProperty, value); }

    /// <inheritdoc cref="ISeries.Pivot"/>
    public double Pivot { get => _baseType.Pivot; set => SetValue(PivotProperty, value); }

    /// <inheritdoc cref="ISeries.Mapping"/>
    public Func<TModel, int, Coordinate>? Mapping { get => _baseType.Mapping; set => SetValue(MappingProperty, value); }

    /// <inheritdoc cref="ISeries.GeometrySvg"/>
    public string? GeometrySvg { get => _baseType.GeometrySvg; set => SetValue(GeometrySvgProperty, value); }

    /// <inheritdoc cref="ISeries.SeriesId"/>
    int ISeries.SeriesId
    {
        // SeriesId has no dependency property. The getter reads the wrapped series directly, and
        // this explicit member is reachable only through ISeries, not from XAML.
        get => ((ISeries)_baseType).SeriesId;
        // The id is written straight into the wrapped series, so nothing on the WPF side records
        // it and no OnPropertyChanged call follows.
        set => ((ISeries)_baseType).SeriesId = value;
    }

    /// <inheritdoc cref="ISeries.ZIndex"/>
    public int ZIndex { get => _baseType.ZIndex; set => SetValue(ZIndexProperty, value); }

    /// <inheritdoc cref="ISeries.RequiresFindClosestOnPointerDown"/>
    bool ISeries.RequiresFindClosestOnPointerDown => ((ISeries)_baseType).RequiresFindClosestOnPointerDown;

    /// <inheritdoc cref="ISeries.DataLabelsFormatter"/>
    Func<ChartPoint, string>? ISeries.DataLabelsFormatter { get => ((ISeries)_baseType).DataLabelsFormatter; set => ((ISeries)_baseType).DataLabelsFormatter = value; }

    /// <inheritdoc cref="ISeries.DataLabelsFormatter"/>
    public Func<ChartPoint, string>? DataLabelsFormatter { get => (Func<ChartPoint, string>?)_baseType.DataLabelsFormatter; set => SetValue(DataLabelsFormatterProperty, value); }

    /// <inheritdoc cref="ISeries.IsHoverable"/>
    public bool IsHoverable { get => _baseType.IsHoverable; set => SetValue(IsHoverableProperty, value); }

    /// <inheritdoc cref="ISeries.IsVisibleAtLegend"/>
    public bool IsVisibleAtLegend { get => _baseType.IsVisibleAtLegend; set => SetValue(IsVisibleAtLegendProperty, value); }

    /// <inheritdoc cref="ISeries.DataPadding"/>
    [TypeConverter(typeof(PointTypeConverter))]
    public LvcPoint DataPadding { get => _baseType.DataPadding; set => SetValue(DataPaddingProperty, value); }

    /// <inheritdoc cref="ISeries.AnimationsSpeed"/>
    public TimeSpan? AnimationsSpeed { get => _baseType.AnimationsSpeed; set => SetValue(AnimationsSpeedProperty, value); }

    /// <inheritdoc cref="ISeries.EasingFunction"/>
    public Func<float, float> EasingFunction { get => _baseType.EasingFunction!; set => SetValue(EasingFunctionProperty, value); }

    /// <inheritdoc cref="ISeries.MiniatureShapeSize"/>
    public double MiniatureShapeSize { get => _baseType.MiniatureShapeSize; set => SetValue(MiniatureShapeSizeProperty, value); }

    /// <inheritdoc cref="ISeries.MiniatureStrokeThickness"/>
    public double MiniatureStrokeThickness { get => _baseType.MiniatureStrokeThickness; set => SetValue(MiniatureStrokeThicknessProperty, value); }

    /// <inheritdoc cref="ISeries.ShowDataLabels"/>
    public bool ShowDataLabels { get => _baseType.ShowDataLabels; set => SetValue(ShowDataLabelsProperty, value); }

    /// <inheritdoc cref="ISeries.DataLabelsPaint"/>
    [TypeConverter(typeof(HexToPaintTypeConverter))]
    public Paint? DataLabelsPaint { get => _baseType.DataLabelsPaint; set => SetValue(DataLabelsPaintProperty, value); }

    /// <inheritdoc cref="ISeries.DataLabelsSize"/>
    public double DataLabelsSize { get => _baseType.DataLabelsSize; set => SetValue(DataLabelsSizeProperty, value); }

    /// <inheritdoc cref="ISeries.DataLabelsRotation"/>
    public double DataLabelsRotation { get => _baseType.DataLabelsRotation; set => SetValue(DataLabelsRotationProperty, value); }

    /// <inheritdoc cref="ISeries.DataLabelsPadding"/>
    [TypeConverter(typeof(PaddingTypeConverter))]
    public Padding DataLabelsPadding { get => _baseType.DataLabelsPadding; set => SetValue(DataLabelsPaddingProperty, value); }

    /// <inheritdoc cref="ISeries.DataLabelsMaxWidth"/>
    public double DataLabelsMaxWidth { get => _baseType.DataLabelsMaxWidth; set => SetValue(DataLabelsMaxWidthProperty, value); }

    /// <inheritdoc cref="ChartElement.Invalidate(LiveChartsCore.Chart)"/>
    public void Invalidate(Chart chart) => _baseType.Invalidate(chart);

    /// <inheritdoc cref="ChartElement.Tag"/>
    public object? Tag { get => _baseType.Tag; set => SetValue(TagProperty, value); }

    /// <inheritdoc cref="ChartElement.IsVisible"/>
    public bool IsVisible { get => _baseType.IsVisible; set => SetValue(IsVisibleProperty, value); }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.PointMeasured"/>
    public event Action<ChartPoint<TModel, TVisual, TLabel>> PointMeasured
    {
        // Handlers are added to the wrapped series' own event, so they receive the typed chart
        // points it raises; the wrapper keeps no handler list of its own.
        add => _baseType.PointMeasured += value;
        // Removal needs the same delegate instance that was added, because the wrapped series'
        // event is the one holding it.
        remove => _baseType.PointMeasured -= value;
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.PointMeasured"/>
    public ICommand? PointMeasuredCommand
    {
        // Unlike the other getters, command properties are read from the dependency-property
        // store, because the wrapped series has no command property. The relay handler subscribed
        // in MapChangeToBaseType calls this getter each time its event fires. An unset command
        // comes back as null through the reference cast.
        get => (ICommand)GetValue(PointMeasuredCommandProperty);
        // The first change of this value subscribes the relay handler; later changes only replace
        // the stored command.
        set => SetValue(PointMeasuredCommandProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.PointCreated"/>
    public event Action<ChartPoint<TModel, TVisual, TLabel>> PointCreated
    {
        // Forwarded the same way as PointMeasured, so the subscription lives on the wrapped
        // series' PointCreated event.
        add => _baseType.PointCreated += value;
        remove => _baseType.PointCreated -= value;
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.PointCreated"/>
    public ICommand? PointCreatedCommand
    {
        // The relay handler reads this at event time, so a swapped command takes effect on the
        // next created point without a new subscription.
        get => (ICommand)GetValue(PointCreatedCommandProperty);
        set => SetValue(PointCreatedCommandProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.DataPointerDown"/>
    public event ChartPointsHandler<TModel, TVisual, TLabel> DataPointerDown
    {
        // Handlers receive the chart view and the collection of typed points delivered by the
        // wrapped series' DataPointerDown.
        add => _baseType.DataPointerDown += value;
        remove => _baseType.DataPointerDown -= value;
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.DataPointerDown"/>
    public ICommand? DataPointerDownCommand
    {
        // Its relay handler combines the chart view and the points with CommandParameters.Create
        // before calling CanExecute and Execute.
        get => (ICommand)GetValue(DataPointerDownCommandProperty);
        set => SetValue(DataPointerDownCommandProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ChartPointPointerHover"/>
    public event ChartPointHandler<TModel, TVisual, TLabel> ChartPointPointerHover
    {
        // ChartPointHandler takes a chart view and a single typed point, unlike the point
        // collection passed by DataPointerDown.
        add => _baseType.ChartPointPointerHover += value;
        remove => _baseType.ChartPointPointerHover -= value;
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ChartPointPointerHover"/>
    public ICommand? ChartPointPointerHoverCommand
    {
        get => (ICommand)GetValue(ChartPointPointerHoverCommandProperty);
        set => SetValue(ChartPointPointerHoverCommandProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ChartPointPointerHoverLost"/>
    public event ChartPointHandler<TModel, TVisual, TLabel> ChartPointPointerHoverLost
    {
        add => _baseType.ChartPointPointerHoverLost += value;
        remove => _baseType.ChartPointPointerHoverLost -= value;
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ChartPointPointerHoverLost"/>
    public ICommand? ChartPointPointerHoverLostCommand
    {
        // Paired with ChartPointPointerHoverCommand, but each has its own entry in _setCommands
        // and its own relay handler, so setting one does not subscribe the other.
        get => (ICommand)GetValue(ChartPointPointerHoverLostCommandProperty);
        set => SetValue(ChartPointPointerHoverLostCommandProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ChartPointPointerDown"/>
    public event ChartPointHandler<TModel, TVisual, TLabel> ChartPointPointerDown
    {
        // Forwarded to the wrapped series' ChartPointPointerDown, which carries one point, whereas
        // DataPointerDown carries a collection.
        add => _baseType.ChartPointPointerDown += value;
        remove => _baseType.ChartPointPointerDown -= value;
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ChartPointPointerDown"/>
    public ICommand? ChartPointPointerDownCommand
    {
        get => (ICommand)GetValue(ChartPointPointerDownCommandProperty);
        set => SetValue(ChartPointPointerDownCommandProperty, value);
    }

    /// <inheritdoc cref="ChartElement.PropertyChanged"/>
    public event PropertyChangedEventHandler? PropertyChanged
    {
        // Subscribers are attached to the wrapped series' own notifications. A dependency-property
        // change reaches them only if the resulting assignment in MapChangeToBaseType makes the
        // wrapped series raise one.
        add => _baseType.PropertyChanged += value;
        remove => _baseType.PropertyChanged -= value;
    }

    /// <inheritdoc cref="ChartElement.PropertyChanged"/>
    public ICommand? PropertyChangedCommand
    {
        // The relay for this command passes an object built by CommandParameters.Create from the
        // sender and arguments of the wrapped series' PropertyChanged.
        get => (ICommand)GetValue(PropertyChangedCommandProperty);
        set => SetValue(PropertyChangedCommandProperty, value);
    }

    /// <inheritdoc cref="CartesianSeries{TModel, TVisual, TLabel}.GetBounds(Chart, ICartesianAxis, ICartesianAxis)"/>
    public SeriesBounds GetBounds(Chart chart, ICartesianAxis secondaryAxis, ICartesianAxis primaryAxis) =>
        _baseType.GetBounds(chart, secondaryAxis, primaryAxis);

    /// <inheritdoc cref="ISeries.GetMiniatureGeometry(ChartPoint)"/>
    public IDrawnElement GetMiniatureGeometry(ChartPoint point) => _baseType.GetMiniatureGeometry(point);

    /// <inheritdoc cref="ISeries.GetPrimaryToolTipText(ChartPoint)"/>
    public string GetPrimaryToolTipText(ChartPoint point) => _baseType.GetPrimaryToolTipText(point);

    /// <inheritdoc cref="ISeries.GetSecondaryToolTipText(ChartPoint)"/>
    public string GetSecondaryToolTipText(ChartPoint point) => _baseType.GetSecondaryToolTipText(point);

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.SoftDeleteOrDispose(IChartView)"/>
    public void SoftDeleteOrDispose(IChartView chart) => _baseType.SoftDeleteOrDispose(chart);

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.GetStackGroup"/>
    public int GetStackGroup() => _baseType.GetStackGroup();

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.RestartAnimations"/>
    public void RestartAnimations() => _baseType.RestartAnimations();

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.GetDataLabelText(ChartPoint)"/>
    public string GetDataLabelText(ChartPoint point) => _baseType.GetDataLabelText(point);

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.RemoveFromUI(Chart)"/>
    public void RemoveFromUI(Chart chart) => _baseType.RemoveFromUI(chart);

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ConvertToTypedChartPoint(ChartPoint)"/>
    public ChartPoint<TModel, TVisual, TLabel> ConvertToTypedChartPoint(ChartPoint point) => _baseType.ConvertToTypedChartPoint(point);

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.RemoveOldPaints(IChartView)"/>
    public void RemoveOldPaints(IChartView chart) => _baseType.RemoveOldPaints(chart);

    /// <inheritdoc cref="ISeries.Fetch(Chart)"/>
    IEnumerable<ChartPoint> ISeries.Fetch(Chart chart) => ((ISeries)_baseType).Fetch(chart);

    /// <inheritdoc cref="ISeries.FindHitPoints(Chart, LvcPoint, FindingStrategy, FindPointFor)"/>
    IEnumerable<ChartPoint> ISeries.FindHitPoints(Chart chart, LvcPoint pointerPosition, FindingStrategy strategy, FindPointFor findPointFor) =>
        ((ISeries)_baseType).FindHitPoints(chart, pointerPosition, strategy, findPointFor);

    /// <inheritdoc cref="ISeries.OnPointerEnter(ChartPoint)"/>
    void ISeries.OnPointerEnter(ChartPoint point) => ((ISeries)_baseType).OnPointerEnter(point);

    /// <inheritdoc cref="ISeries.OnPointerLeft(ChartPoint)"/>
    void ISeries.OnPointerLeft(ChartPoint point) => ((ISeries)_baseType).OnPointerLeft(point);

    /// <inheritdoc cref="ISeries.OnDataPointerDown(IChartView, IEnumerable{ChartPoint}, LvcPoint)"/>
    void ISeries.OnDataPointerDown(IChartView chart, IEnumerable<ChartPoint> points, LvcPoint pointer) =>
        ((ISeries)_baseType).OnDataPointerDown(chart, points, pointer);

    /// <summary>
    /// Called when a property has changed in WPF.
    /// </summary>
    /// <param name="args"></param>
    protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs args)
    {
        // Calling the base first lets the inherited handling of the change run before the wrapped
        // series is updated. This override receives every change of effective value, whether it
        // comes from SetValue, a binding or a style. WPF does not call it when a value is set to
        // what it already holds, so repeating an assignment causes no second copy.
        base.OnPropertyChanged(args);
        // Property.Name is the name passed to DependencyProperty.Register, which each registration
        // above takes from nameof of the matching CLR property, so the switch cases line up with
        // it. Properties registered elsewhere match no case and change nothing here.
        MapChangeToBaseType(args.Property.Name);
    }

    /// <summary>
    /// Copies one changed dependency property onto the wrapped series, or, for a command property,
    /// subscribes a one-time relay handler. With the default null name no case matches, and the
    /// call does nothing.
    /// </summary>
    private void MapChangeToBaseType(string? propertyName = null)
    {
        /* Property mapping switch */

        switch (propertyName)
        {
            // Each value case reads the current value with GetValue, which after a change equals
            // the new value, and unboxes it to the registered type. SetValue has already rejected
            // values of any other type, so this cast only ever sees a double.
            case nameof(MaxBarWidth):
                var maxBarWidth = (double)GetValue(MaxBarWidthProperty);

                // This assignment is what the chart sees, because the forwarded drawing and bounds
                // members read the wrapped series, not the dependency-property store.
                _baseType.MaxBarWidth = maxBarWidth;
                break;
            case nameof(Padding):
                var padding = (double)GetValue(PaddingProperty);

                _baseType.Padding = padding;
                break;
            // In XAML, paints can come from strings through the HexToPaintTypeConverter on the CLR
            // property. The nullable cast lets a cleared paint pass through as null.
            case nameof(Stroke):
                var stroke = (Paint?)GetValue(StrokeProperty);

                _baseType.Stroke = stroke;
                break;
            // Handled like Stroke; a null fill passes through the reference cast unchanged.
            case nameof(Fill):
                var fill = (Paint?)GetValue(FillProperty);

                _baseType.Fill = fill;
                break;
            // The axis indexes for ScalesXAt and ScalesYAt are copied exactly as given, with no
            // range check in this method.
            case nameof(ScalesXAt):
                var scalesXAt = (int)GetValue(ScalesXAtProperty);

                _baseType.ScalesXAt = scalesXAt;
                break;
            case nameof(ScalesYAt):
                var scalesYAt = (int)GetValue(ScalesYAtProperty);

                _baseType.ScalesYAt = scalesYAt;
                break;
            // Enum values unbox to DataLabelsPosition exactly as they were registered.
            case nameof(DataLabelsPosition):
                var dataLabelsPosition = (DataLabelsPosition)GetValue(DataLabelsPositionProperty);

                _baseType.DataLabelsPosition = dataLabelsPosition;
                break;
            // The nullable cast lets a cleared translate reach the wrapped series as null;
            // unboxing null to a non-nullable LvcPoint would throw instead.
            case nameof(DataLabelsTranslate):
                var dataLabelsTranslate = (LvcPoint?)GetValue(DataLabelsTranslateProperty);

                _baseType.DataLabelsTranslate = dataLabelsTranslate;
                break;
            case nameof(XToolTipLabelFormatter):
                var xToolTipLabelFormatter = (Func<ChartPoint<TModel, TVisual, TLabel>, string>?)GetValue(XToolTipLabelFormatterProperty);

                _baseType.XToolTipLabelFormatter = xToolTipLabelFormatter;
                break;
            case nameof(YToolTipLabelFormatter):
                var yToolTipLabelFormatter = (Func<ChartPoint<TModel, TVisual, TLabel>, string>?)GetValue(YToolTipLabelFormatterProperty);

                _baseType.YToolTipLabelFormatter = yToolTipLabelFormatter;
                break;
            case nameof(ClippingMode):
                var clippingMode = (ClipMode)GetValue(ClippingModeProperty);

                _baseType.ClippingMode = clippingMode;
                break;
            // Assigned without a local, with the same effect as the other cases. The explicit
            // IInternalSeries.SeriesProperties setter writes the wrapped series directly and never
            // passes through here.
            case nameof(SeriesProperties):
                _baseType.SeriesProperties = (SeriesProperties)GetValue(SeriesPropertiesProperty);
                break;
            // The wrapper's SeriesName maps onto the wrapped series' Name: the case key is the
            // wrapper's property name, but the target is Name.
            case nameof(SeriesName):
                var seriesName = (string?)GetValue(SeriesNameProperty);

                _baseType.Name = seriesName;
                break;
            // The raw object goes to ValuesMap without a cast, because the property is registered
            // as object and holds whatever a binding or the ValuesTypeConverter supplied.
            case nameof(Values):
                ValuesMap(GetValue(ValuesProperty));
                break;
            case nameof(Pivot):
                var pivot = (double)GetValue(PivotProperty);

                _baseType.Pivot = pivot;
                break;
            // Mapping is registered with the same Func<TModel, int, Coordinate> type it is cast to
            // here, so the delegate passes through unchanged, null included.
            case nameof(Mapping):
                var mapping = (Func<TModel, int, Coordinate>?)GetValue(MappingProperty);

                _baseType.Mapping = mapping;
                break;
            case nameof(GeometrySvg):
                var geometrySvg = (string?)GetValue(GeometrySvgProperty);

                _baseType.GeometrySvg = geometrySvg;
                break;
            // A plain int copy; the value is only stored on the wrapped series here.
            case nameof(ZIndex):
                var zIndex = (int)GetValue(ZIndexProperty);

                _baseType.ZIndex = zIndex;
                break;
            case nameof(DataLabelsFormatter):
                var dataLabelsFormatter = (Func<ChartPoint<TModel, TVisual, TLabel>, string>?)GetValue(DataLabelsFormatterProperty);

                _baseType.DataLabelsFormatter = dataLabelsFormatter;
                break;
            // Booleans unbox exactly. Until this case runs for the first time, the wrapped series
            // keeps its own constructor value, not the registered default.
            case nameof(IsHoverable):
                var isHoverable = (bool)GetValue(IsHoverableProperty);

                _baseType.IsHoverable = isHoverable;
                break;
            case nameof(IsVisibleAtLegend):
                var isVisibleAtLegend = (bool)GetValue(IsVisibleAtLegendProperty);

                _baseType.IsVisibleAtLegend = isVisibleAtLegend;
                break;
            // DataPadding is non-nullable, so the stored value is always an LvcPoint and the plain
            // unboxing cast never meets null.
            case nameof(DataPadding):
                var dataPadding = (LvcPoint)GetValue(DataPaddingProperty);

                _baseType.DataPadding = dataPadding;
                break;
            // AnimationsSpeed is nullable, and a null speed is passed to the wrapped series
            // unchanged.
            case nameof(AnimationsSpeed):
                var animationsSpeed = (TimeSpan?)GetValue(AnimationsSpeedProperty);

                _baseType.AnimationsSpeed = animationsSpeed;
                break;
            // The reference cast lets a null easing function through to the wrapped series, while
            // the EasingFunction getter asserts non-null with the ! operator.
            case nameof(EasingFunction):
                var easingFunction = (Func<float, float>)GetValue(EasingFunctionProperty);

                _baseType.EasingFunction = easingFunction;
                break;
            case nameof(MiniatureShapeSize):
                var miniatureShapeSize = (double)GetValue(MiniatureShapeSizeProperty);

                _baseType.MiniatureShapeSize = miniatureShapeSize;
                break;
            case nameof(MiniatureStrokeThickness):
                var miniatureStrokeThickness = (double)GetValue(MiniatureStrokeThicknessProperty);

                _baseType.MiniatureStrokeThickness = miniatureStrokeThickness;
                break;
            case nameof(ShowDataLabels):
                var showDataLabels = (bool)GetValue(ShowDataLabelsProperty);

                _baseType.ShowDataLabels = showDataLabels;
                break;
            // Same nullable paint handling as Stroke and Fill.
            case nameof(DataLabelsPaint):
                var dataLabelsPaint = (Paint?)GetValue(DataLabelsPaintProperty);

                _baseType.DataLabelsPaint = dataLabelsPaint;
                break;
            case nameof(DataLabelsSize):
                var dataLabelsSize = (double)GetValue(DataLabelsSizeProperty);

                _baseType.DataLabelsSize = dataLabelsSize;
                break;
            case nameof(DataLabelsRotation):
                var dataLabelsRotation = (double)GetValue(DataLabelsRotationProperty);

                _baseType.DataLabelsRotation = dataLabelsRotation;
                break;
            // The Padding type here is the label padding registered for DataLabelsPadding, not the
            // double registered for the bar Padding case above; each case casts to its own
            // registration.
            case nameof(DataLabelsPadding):
                var dataLabelsPadding = (Padding)GetValue(DataLabelsPaddingProperty);

                _baseType.DataLabelsPadding = dataLabelsPadding;
                break;
            case nameof(DataLabelsMaxWidth):
                var dataLabelsMaxWidth = (double)GetValue(DataLabelsMaxWidthProperty);

                _baseType.DataLabelsMaxWidth = dataLabelsMaxWidth;
                break;
            // Tag is registered as object, so no cast is needed and any value, null included, is
            // copied.
            case nameof(Tag):
                var tag = GetValue(TagProperty);

                _baseType.Tag = tag;
                break;
            case nameof(IsVisible):
                var isVisible = (bool)GetValue(IsVisibleProperty);

                _baseType.IsVisible = isVisible;
                break;
            case nameof(PointMeasuredCommand):
                // Only the first change of this property subscribes a handler. Later changes,
                // including a different command or null, only update the stored value, which the
                // existing handler reads at event time. Without this check every reassignment
                // would add another handler and run the command once per handler.
                if (_setCommands.Contains(nameof(PointMeasuredCommand))) break;

                // The name is recorded before subscribing. _setCommands belongs to this wrapper,
                // so each XamlBoxSeries relays only its own wrapped series' events.
                _setCommands.Add(nameof(PointMeasuredCommand));

                // The lambda captures this wrapper, so the wrapped series' event holds a reference
                // to it for as long as the handler is attached.
                _baseType.PointMeasured += (ChartPoint<TModel, TVisual, TLabel> chartPoint) =>
                {
                    // The same parameter object goes to both CanExecute and Execute, so the
                    // command sees one consistent argument for a given event.
                    // If the command is cleared to null, the handler stays attached and returns
                    // here without doing anything. A command whose CanExecute returns false is
                    // skipped the same way, with no error raised.
                    if (PointMeasuredCommand is null || !PointMeasuredCommand.CanExecute(chartPoint)) return;

                    // Execute receives the typed chart point itself, while the pointer and
                    // property-change relays below pass an object built by
                    // CommandParameters.Create.
                    PointMeasuredCommand.Execute(chartPoint);
                };

                break;

            // Same one-time subscription pattern as PointMeasuredCommand, keyed by its own name in
            // _setCommands.
            case nameof(PointCreatedCommand):
                if (_setCommands.Contains(nameof(PointCreatedCommand))) break;

                _setCommands.Add(nameof(PointCreatedCommand));

                _baseType.PointCreated += (ChartPoint<TModel, TVisual, TLabel> chartPoint) =>
                {
                    // The command is read when the point is created, not when the handler was
                    // attached, so the latest assignment is the one that runs.
                    if (PointCreatedCommand is null || !PointCreatedCommand.CanExecute(chartPoint)) return;

                    PointCreatedCommand.Execute(chartPoint);
                };

                break;

            // A one-time subscription to DataPointerDown, which supplies the chart view and the
            // collection of typed points the event delivers.
            case nameof(DataPointerDownCommand):
                if (_setCommands.Contains(nameof(DataPointerDownCommand))) break;

                _setCommands.Add(nameof(DataPointerDownCommand));

                _baseType.DataPointerDown += (IChartView chart, IEnumerable<ChartPoint<TModel, TVisual, TLabel>> chartPoints) =>
                {
                    // The parameter is built before the null check, so CommandParameters.Create
                    // runs on every pointer-down event even when no command is set. CanExecute and
                    // Execute then receive this same object.
                    var p = CommandParameters.Create(chart, chartPoints);

                    if (DataPointerDownCommand is null || !DataPointerDownCommand.CanExecute(p)) return;

                    DataPointerDownCommand.Execute(p);
                };

                break;

            // The hover, hover-lost and point-down commands are three independent entries in
            // _setCommands, and each subscribes to its own wrapped event.
            case nameof(ChartPointPointerHoverCommand):
                if (_setCommands.Contains(nameof(ChartPointPointerHoverCommand))) break;

                _setCommands.Add(nameof(ChartPointPointerHoverCommand));

                _baseType.ChartPointPointerHover += (IChartView chart, ChartPoint<TModel, TVisual, TLabel> chartPoint) =>
                {
                    // Combines the chart view and the single point from ChartPointPointerHover
                    // into one parameter object.
                    var p = CommandParameters.Create(chart, chartPoint);

                    if (ChartPointPointerHoverCommand is null || !ChartPointPointerHoverCommand.CanExecute(p)) return;

                    ChartPointPointerHoverCommand.Execute(p);
                };

                break;

            case nameof(ChartPointPointerHoverLostCommand):
                if (_setCommands.Contains(nameof(ChartPointPointerHoverLostCommand))) break;

                _setCommands.Add(nameof(ChartPointPointerHoverLostCommand));

                // Relayed exactly like the hover command, using the point that
                // ChartPointPointerHoverLost delivers.
                _baseType.ChartPointPointerHoverLost += (IChartView chart, ChartPoint<TModel, TVisual, TLabel> chartPoint) =>
                {
                    var p = CommandParameters.Create(chart, chartPoint);

                    if (ChartPointPointerHoverLostCommand is null || !ChartPointPointerHoverLostCommand.CanExecute(p)) return;

                    ChartPointPointerHoverLostCommand.Execute(p);
                };

                break;

            case nameof(ChartPointPointerDownCommand):
                if (_setCommands.Contains(nameof(ChartPointPointerDownCommand))) break;

                _setCommands.Add(nameof(ChartPointPointerDownCommand));

                // Relayed the same way, with the point from ChartPointPointerDown.
                _baseType.ChartPointPointerDown += (IChartView chart, ChartPoint<TModel, TVisual, TLabel> chartPoint) =>
                {
                    var p = CommandParameters.Create(chart, chartPoint);

                    if (ChartPointPointerDownCommand is null || !ChartPointPointerDownCommand.CanExecute(p)) return;

                    ChartPointPointerDownCommand.Execute(p);
                };

                break;

            // Subscribes to the wrapped series' PropertyChanged, so the command runs only for
            // notifications the wrapped series itself raises. A dependency-property change reaches
            // it only if the assignment in a value case above makes the wrapped series raise one.
            case nameof(PropertyChangedCommand):
                if (_setCommands.Contains(nameof(PropertyChangedCommand))) break;

                _setCommands.Add(nameof(PropertyChangedCommand));

                _baseType.PropertyChanged += (object? sender, PropertyChangedEventArgs args) =>
                {
                    // The sender is nullable, as PropertyChangedEventHandler declares it, and goes
                    // into the parameter exactly as received.
                    var p = CommandParameters.Create(sender, args);

                    if (PropertyChangedCommand is null || !PropertyChangedCommand.CanExecute(p)) return;

                    // Any exception thrown by Execute propagates out of this handler into the code
                    // that raised PropertyChanged on the wrapped series.
                    PropertyChangedCommand.Execute(p);
                };

                break;
        }
    }
}
