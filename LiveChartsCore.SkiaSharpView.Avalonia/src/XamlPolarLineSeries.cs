/*
 * Lets a PolarLineSeries be set up from Avalonia markup by pairing each of its settings with an
 * Avalonia styled property. A setter stores the value in the Avalonia property system,
 * OnPropertyChanged receives the change, and MapChangeToBaseType copies it into the one private
 * wrapped series. The setting getters read that wrapped series back, so the wrapped series is the
 * state the chart works with. Events, chart methods and the ISeries, IChartElement and
 * IInternalSeries members all delegate to the same instance. Command properties are joined to the
 * wrapped series' events lazily: the first change of each one attaches a single handler that looks
 * up the current command whenever the event fires.
 */
using Avalonia;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.Painting;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Windows.Input;
using LiveChartsCore.Generators;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel.Events;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Providers;
using LiveChartsCore.VisualStates;

namespace LiveChartsCore.SkiaSharpView.Avalonia;

/// <summary>
/// Defines a polar line series wrapper.
/// </summary>
[XamlClass(typeof(PolarLineSeries<,,>), TVisual = typeof(CircleGeometry))]
public class XamlPolarLineSeries<TModel, TVisual, TLabel> : XamlSeries, IPolarLineSeries, IPolarSeries, ISeries, IChartElement,
    INotifyPropertyChanged, IStrokedAndFilled, IInternalSeries, IXamlWrapper<PolarLineSeries<TModel, TVisual, TLabel>>
    where TVisual : BoundedDrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
{
    /// <summary>
    /// Static fields of a generic class exist once per closed type, so each TModel/TVisual/TLabel
    /// combination builds its own default series. This field must stay above every registration
    /// below: static initializers run in textual order, and a registration placed before it would
    /// read the field while it is still null and throw. In this file it is only read to supply
    /// default values.
    /// </summary>
    private static readonly PolarLineSeries<TModel, TVisual, TLabel> _defaultPolarLineSeries = new();

    /// <summary>
    /// The seven command properties default to null and have no counterpart on the wrapped series.
    /// Their values live only in the Avalonia store and are joined to events in
    /// MapChangeToBaseType. With inherits: true, a value set on an ancestor in the logical tree
    /// applies here unless a local value is set.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> PointMeasuredCommandProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, ICommand?>(nameof(PointMeasuredCommand), null, inherits: true);
    public static readonly AvaloniaProperty<ICommand?> PointCreatedCommandProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, ICommand?>(nameof(PointCreatedCommand), null, inherits: true);
    public static readonly AvaloniaProperty<ICommand?> DataPointerDownCommandProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, ICommand?>(nameof(DataPointerDownCommand), null, inherits: true);
    public static readonly AvaloniaProperty<ICommand?> ChartPointPointerHoverCommandProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, ICommand?>(nameof(ChartPointPointerHoverCommand), null, inherits: true);
    public static readonly AvaloniaProperty<ICommand?> ChartPointPointerHoverLostCommandProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, ICommand?>(nameof(ChartPointPointerHoverLostCommand), null, inherits: true);
    public static readonly AvaloniaProperty<ICommand?> ChartPointPointerDownCommandProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, ICommand?>(nameof(ChartPointPointerDownCommand), null, inherits: true);
    public static readonly AvaloniaProperty<ICommand?> PropertyChangedCommandProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, ICommand?>(nameof(PropertyChangedCommand), null, inherits: true);

    /// <summary>
    /// Each setting property takes its default from the matching member of a freshly built series.
    /// An Avalonia default is not reported as a change, so an unset property never reaches
    /// MapChangeToBaseType, and _baseType keeps its own constructed value. The two values agree
    /// only because both come from a newly constructed series.
    /// </summary>
    public static readonly AvaloniaProperty<Paint?> StrokeProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, Paint?>(nameof(Stroke), _defaultPolarLineSeries.Stroke, inherits: true);
    public static readonly AvaloniaProperty<Paint?> FillProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, Paint?>(nameof(Fill), _defaultPolarLineSeries.Fill, inherits: true);
    /// <summary>
    /// GeometrySize, like the other value-type settings, is unboxed with a direct cast in
    /// MapChangeToBaseType. The registered type here and that cast must name the same type.
    /// </summary>
    public static readonly AvaloniaProperty<double> GeometrySizeProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, double>(nameof(GeometrySize), _defaultPolarLineSeries.GeometrySize, inherits: true);
    public static readonly AvaloniaProperty<int> ScalesAngleAtProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, int>(nameof(ScalesAngleAt), _defaultPolarLineSeries.ScalesAngleAt, inherits: true);
    public static readonly AvaloniaProperty<int> ScalesRadiusAtProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, int>(nameof(ScalesRadiusAt), _defaultPolarLineSeries.ScalesRadiusAt, inherits: true);
    public static readonly AvaloniaProperty<double> LineSmoothnessProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, double>(nameof(LineSmoothness), _defaultPolarLineSeries.LineSmoothness, inherits: true);
    public static readonly AvaloniaProperty<bool> EnableNullSplittingProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, bool>(nameof(EnableNullSplitting), _defaultPolarLineSeries.EnableNullSplitting, inherits: true);
    public static readonly AvaloniaProperty<Paint?> GeometryFillProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, Paint?>(nameof(GeometryFill), _defaultPolarLineSeries.GeometryFill, inherits: true);
    public static readonly AvaloniaProperty<Paint?> GeometryStrokeProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, Paint?>(nameof(GeometryStroke), _defaultPolarLineSeries.GeometryStroke, inherits: true);
    public static readonly AvaloniaProperty<bool> IsClosedProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, bool>(nameof(IsClosed), _defaultPolarLineSeries.IsClosed, inherits: true);
    public static readonly AvaloniaProperty<PolarLabelsPosition> DataLabelsPositionProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, PolarLabelsPosition>(nameof(DataLabelsPosition), _defaultPolarLineSeries.DataLabelsPosition, inherits: true);
    /// <summary>
    /// The tooltip formatters are typed over the generic ChartPoint, so a formatter receives TModel
    /// data without casting it.
    /// </summary>
    public static readonly AvaloniaProperty<Func<ChartPoint<TModel, TVisual, TLabel>, string>> AngleToolTipLabelFormatterProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, Func<ChartPoint<TModel, TVisual, TLabel>, string>>(nameof(AngleToolTipLabelFormatter), _defaultPolarLineSeries.AngleToolTipLabelFormatter, inherits: true);
    public static readonly AvaloniaProperty<Func<ChartPoint<TModel, TVisual, TLabel>, string>> RadiusToolTipLabelFormatterProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, Func<ChartPoint<TModel, TVisual, TLabel>, string>>(nameof(RadiusToolTipLabelFormatter), _defaultPolarLineSeries.RadiusToolTipLabelFormatter, inherits: true);
    public static readonly AvaloniaProperty<SeriesProperties> SeriesPropertiesProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, SeriesProperties>(nameof(SeriesProperties), _defaultPolarLineSeries.SeriesProperties, inherits: true);
    /// <summary>
    /// The property is named SeriesName rather than Name, and its value is copied to the wrapped
    /// series' Name property (see the SeriesName case below).
    /// </summary>
    public static readonly AvaloniaProperty<string?> SeriesNameProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, string?>(nameof(SeriesName), _defaultPolarLineSeries.Name, inherits: true);
    /// <summary>
    /// Values is typed object? so markup can bind any collection. The value is not assigned
    /// directly; MapChangeToBaseType hands it to ValuesMap.
    /// </summary>
    public static readonly AvaloniaProperty<object?> ValuesProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, object?>(nameof(Values), _defaultPolarLineSeries.Values, inherits: true);
    public static readonly AvaloniaProperty<double> PivotProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, double>(nameof(Pivot), _defaultPolarLineSeries.Pivot, inherits: true);
    public static readonly AvaloniaProperty<Func<TModel, int, Coordinate>?> MappingProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, Func<TModel, int, Coordinate>?>(nameof(Mapping), _defaultPolarLineSeries.Mapping, inherits: true);
    public static readonly AvaloniaProperty<string?> GeometrySvgProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, string?>(nameof(GeometrySvg), _defaultPolarLineSeries.GeometrySvg, inherits: true);
    public static readonly AvaloniaProperty<int> ZIndexProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, int>(nameof(ZIndex), _defaultPolarLineSeries.ZIndex, inherits: true);
    /// <summary>
    /// The default formatter is cast through object? to the non-generic delegate type that this
    /// property is registered with. The getter at 286 applies the same cast.
    /// </summary>
    public static readonly AvaloniaProperty<Func<ChartPoint, string>?> DataLabelsFormatterProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, Func<ChartPoint, string>?>(nameof(DataLabelsFormatter), (Func<ChartPoint, string>?)(object?)_defaultPolarLineSeries.DataLabelsFormatter, inherits: true);
    public static readonly AvaloniaProperty<bool> IsHoverableProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, bool>(nameof(IsHoverable), _defaultPolarLineSeries.IsHoverable, inherits: true);
    public static readonly AvaloniaProperty<bool> IsVisibleAtLegendProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, bool>(nameof(IsVisibleAtLegend), _defaultPolarLineSeries.IsVisibleAtLegend, inherits: true);
    public static readonly AvaloniaProperty<LvcPoint> DataPaddingProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, LvcPoint>(nameof(DataPadding), _defaultPolarLineSeries.DataPadding, inherits: true);
    public static readonly AvaloniaProperty<TimeSpan?> AnimationsSpeedProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, TimeSpan?>(nameof(AnimationsSpeed), _defaultPolarLineSeries.AnimationsSpeed, inherits: true);
    public static readonly AvaloniaProperty<Func<float, float>?> EasingFunctionProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, Func<float, float>?>(nameof(EasingFunction), _defaultPolarLineSeries.EasingFunction, inherits: true);
    public static readonly AvaloniaProperty<double> MiniatureShapeSizeProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, double>(nameof(MiniatureShapeSize), _defaultPolarLineSeries.MiniatureShapeSize, inherits: true);
    public static readonly AvaloniaProperty<double> MiniatureStrokeThicknessProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, double>(nameof(MiniatureStrokeThickness), _defaultPolarLineSeries.MiniatureStrokeThickness, inherits: true);
    public static readonly AvaloniaProperty<bool> ShowDataLabelsProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, bool>(nameof(ShowDataLabels), _defaultPolarLineSeries.ShowDataLabels, inherits: true);
    public static readonly AvaloniaProperty<Paint?> DataLabelsPaintProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, Paint?>(nameof(DataLabelsPaint), _defaultPolarLineSeries.DataLabelsPaint, inherits: true);
    public static readonly AvaloniaProperty<double> DataLabelsSizeProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, double>(nameof(DataLabelsSize), _defaultPolarLineSeries.DataLabelsSize, inherits: true);
    public static readonly AvaloniaProperty<double> DataLabelsRotationProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, double>(nameof(DataLabelsRotation), _defaultPolarLineSeries.DataLabelsRotation, inherits: true);
    public static readonly AvaloniaProperty<Padding> DataLabelsPaddingProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, Padding>(nameof(DataLabelsPadding), _defaultPolarLineSeries.DataLabelsPadding, inherits: true);
    public static readonly AvaloniaProperty<double> DataLabelsMaxWidthProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, double>(nameof(DataLabelsMaxWidth), _defaultPolarLineSeries.DataLabelsMaxWidth, inherits: true);
    /// <summary>
    /// Tag accepts any object. It is copied to the wrapped series without conversion.
    /// </summary>
    public static readonly AvaloniaProperty<object?> TagProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, object?>(nameof(Tag), _defaultPolarLineSeries.Tag, inherits: true);
    public static readonly AvaloniaProperty<bool> IsVisibleProperty =
        AvaloniaProperty.Register<XamlPolarLineSeries<TModel, TVisual, TLabel>, bool>(nameof(IsVisible), _defaultPolarLineSeries.IsVisible, inherits: true);

    /// <summary>
    /// The wrapped series is created once per wrapper and never replaced. Every setting getter,
    /// event accessor and chart method in this class goes to this instance.
    /// </summary>
    private readonly PolarLineSeries<TModel, TVisual, TLabel> _baseType = new();
    /// <summary>
    /// Holds the names of command properties whose forwarding handler has already been attached to
    /// _baseType. It keeps each command to at most one handler, however many times the command is
    /// set. Entries are only added, never removed.
    /// </summary>
    private HashSet<string> _setCommands = [];

    /// <inheritdoc cref="XamlSeries.WrappedSeries"/>
    protected override ISeries WrappedSeries => _baseType;
    /// <summary>
    /// Exposes the same instance through IXamlWrapper for callers that need the concrete
    /// PolarLineSeries type rather than ISeries.
    /// </summary>
    PolarLineSeries<TModel, TVisual, TLabel> IXamlWrapper<PolarLineSeries<TModel, TVisual, TLabel>>.WrappedObject => _baseType;

    /// <summary>
    /// These explicit members cast _baseType to the interface and read or write it directly.
    /// Values, SeriesId and SeriesProperties set this way skip SetValue, so the matching styled
    /// properties keep their previous Avalonia values.
    /// </summary>
    SeriesProperties IInternalSeries.SeriesProperties 
    { get => ((IInternalSeries)_baseType).SeriesProperties; set => ((IInternalSeries)_baseType).SeriesProperties = value; }
    IEnumerable ISeries.Values { get => ((ISeries)_baseType).Values; set => ((ISeries)_baseType).Values = value; }
    int ISeries.SeriesId { get => ((ISeries)_baseType).SeriesId; set => ((ISeries)_baseType).SeriesId = value; }
    bool ISeries.RequiresFindClosestOnPointerDown => ((ISeries)_baseType).RequiresFindClosestOnPointerDown;
    /// <summary>
    /// ISeries.Name has only a setter here. It writes base.Name, not SeriesNameProperty and not the
    /// wrapped series' Name.
    /// </summary>
    string ISeries.Name { set => base.Name = value; }
    /// <summary>
    /// The interface form uses Func&lt;ChartPoint, string?&gt; and talks to the wrapped series
    /// directly, bypassing DataLabelsFormatterProperty.
    /// </summary>
    Func<ChartPoint, string?> ISeries.DataLabelsFormatter
    {
        get => ((ISeries)_baseType).DataLabelsFormatter;
        set => ((ISeries)_baseType).DataLabelsFormatter = value;
    }

    /// <summary>
    /// DataFactory and VisualStates have no styled property. Callers reach the wrapped series'
    /// objects only through these read-only getters.
    /// </summary>
    public DataFactory<TModel> DataFactory => _baseType.DataFactory;
    public VisualStatesDictionary VisualStates => _baseType.VisualStates;
    /// <summary>
    /// ChartElementSource is taken from the wrapped series, so this wrapper never reports itself as
    /// the source.
    /// </summary>
    ChartElement? IChartElement.ChartElementSource => ((IChartElement)_baseType).ChartElementSource;

    /// <inheritdoc cref="CorePolarLineSeries{TModel, TVisual, TLabel, TPathGeometry, TLineGeometry}.Stroke"/>
    public Paint? Stroke
    {
        // The getter reads _baseType, not GetValue. For example, Stroke = paint calls SetValue,
        // which raises OnPropertyChanged with the name "Stroke". The Stroke case then assigns
        // _baseType.Stroke = paint, so the getter now returns paint. Every setting property below
        // follows this path.
        get => _baseType.Stroke;
        // Setting a value equal to the current one raises no change in Avalonia, so _baseType is
        // not written again.
        set => SetValue(StrokeProperty, value);
    }

    /// <inheritdoc cref="CorePolarLineSeries{TModel, TVisual, TLabel, TPathGeometry, TLineGeometry}.Fill"/>
    public Paint? Fill
    {
        get => _baseType.Fill;
        set => SetValue(FillProperty, value);
    }

    /// <inheritdoc cref="CorePolarLineSeries{TModel, TVisual, TLabel, TPathGeometry, TLineGeometry}.GeometrySize"/>
    public double GeometrySize
    {
        get => _baseType.GeometrySize;
        set => SetValue(GeometrySizeProperty, value);
    }

    /// <inheritdoc cref="CorePolarLineSeries{TModel, TVisual, TLabel, TPathGeometry, TLineGeometry}.ScalesAngleAt"/>
    public int ScalesAngleAt
    {
        // Both the scale index getters (angle here and radius below) read the wrapped series.
        // Their setters take effect only after the matching case in MapChangeToBaseType runs.
        get => _baseType.ScalesAngleAt;
        set => SetValue(ScalesAngleAtProperty, value);
    }

    /// <inheritdoc cref="CorePolarLineSeries{TModel, TVisual, TLabel, TPathGeometry, TLineGeometry}.ScalesRadiusAt"/>
    public int ScalesRadiusAt
    {
        get => _baseType.ScalesRadiusAt;
        set => SetValue(ScalesRadiusAtProperty, value);
    }

    /// <inheritdoc cref="CorePolarLineSeries{TModel, TVisual, TLabel, TPathGeometry, TLineGeometry}.LineSmoothness"/>
    public double LineSmoothness
    {
        get => _baseType.LineSmoothness;
        set => SetValue(LineSmoothnessProperty, value);
    }

    /// <inheritdoc cref="CorePolarLineSeries{TModel, TVisual, TLabel, TPathGeometry, TLineGeometry}.EnableNullSplitting"/>
    public bool EnableNullSplitting
    {
        get => _baseType.EnableNullSplitting;
        set => SetValue(EnableNullSplittingProperty, value);
    }

    /// <inheritdoc cref="CorePolarLineSeries{TModel, TVisual, TLabel, TPathGeometry, TLineGeometry}.GeometryFill"/>
    public Paint? GeometryFill
    {
        get => _baseType.GeometryFill;
        set => SetValue(GeometryFillProperty, value);
    }

    /// <inheritdoc cref="CorePolarLineSeries{TModel, TVisual, TLabel, TPathGeometry, TLineGeometry}.GeometryStroke"/>
    public Paint? GeometryStroke
    {
        get => _baseType.GeometryStroke;
        set => SetValue(GeometryStrokeProperty, value);
    }

    /// <inheritdoc cref="CorePolarLineSeries{TModel, TVisual, TLabel, TPathGeometry, TLineGeometry}.IsClosed"/>
    public bool IsClosed
    {
        get => _baseType.IsClosed;
        set => SetValue(IsClosedProperty, value);
    }

    /// <inheritdoc cref="CorePolarLineSeries{TModel, TVisual, TLabel, TPathGeometry, TLineGeometry}.DataLabelsPosition"/>
    public PolarLabelsPosition DataLabelsPosition
    {
        get => _baseType.DataLabelsPosition;
        set => SetValue(DataLabelsPositionProperty, value);
    }

    /// <inheritdoc cref="CorePolarLineSeries{TModel, TVisual, TLabel, TPathGeometry, TLineGeometry}.AngleToolTipLabelFormatter"/>
    public Func<ChartPoint<TModel, TVisual, TLabel>, string> AngleToolTipLabelFormatter
    {
        get => _baseType.AngleToolTipLabelFormatter;
        set => SetValue(AngleToolTipLabelFormatterProperty, value);
    }

    /// <inheritdoc cref="CorePolarLineSeries{TModel, TVisual, TLabel, TPathGeometry, TLineGeometry}.RadiusToolTipLabelFormatter"/>
    public Func<ChartPoint<TModel, TVisual, TLabel>, string> RadiusToolTipLabelFormatter
    {
        get => _baseType.RadiusToolTipLabelFormatter;
        set => SetValue(RadiusToolTipLabelFormatterProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.SeriesProperties"/>
    public SeriesProperties SeriesProperties
    {
        get => _baseType.SeriesProperties;
        set => SetValue(SeriesPropertiesProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.Name"/>
    public string? SeriesName
    {
        // SeriesName reads the wrapped series' Name, so a name assigned straight to the wrapped
        // series also shows here.
        get => _baseType.Name;
        set => SetValue(SeriesNameProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.Values"/>
    public object? Values
    {
        // Returns _baseType.Values, that is, whatever ValuesMap stored, not
        // GetValue(ValuesProperty).
        get => _baseType.Values;
        set => SetValue(ValuesProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.Pivot"/>
    public double Pivot
    {
        get => _baseType.Pivot;
        set => SetValue(PivotProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.Mapping"/>
    public Func<TModel, int, Coordinate>? Mapping
    {
        get => _baseType.Mapping;
        set => SetValue(MappingProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.GeometrySvg"/>
    public string? GeometrySvg
    {
        get => _baseType.GeometrySvg;
        set => SetValue(GeometrySvgProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ZIndex"/>
    public int ZIndex
    {
        get => _baseType.ZIndex;
        set => SetValue(ZIndexProperty, value);
    }

    /// <inheritdoc cref="ISeries.DataLabelsFormatter"/>
    public Func<ChartPoint, string>? DataLabelsFormatter
    {
        // Uses the same object? cast as the registration at 87 to present the wrapped series'
        // typed formatter as the non-generic delegate type.
        get => (Func<ChartPoint, string>?)(object?)_baseType.DataLabelsFormatter;
        set => SetValue(DataLabelsFormatterProperty, value);
    }

    /// <inheritdoc cref="ISeries.IsHoverable"/>
    public bool IsHoverable
    {
        get => _baseType.IsHoverable;
        set => SetValue(IsHoverableProperty, value);
    }

    /// <inheritdoc cref="ISeries.IsVisibleAtLegend"/>
    public bool IsVisibleAtLegend
    {
        get => _baseType.IsVisibleAtLegend;
        set => SetValue(IsVisibleAtLegendProperty, value);
    }

    /// <inheritdoc cref="ISeries.DataPadding"/>
    public LvcPoint DataPadding
    {
        get => _baseType.DataPadding;
        set => SetValue(DataPaddingProperty, value);
    }

    /// <inheritdoc cref="ISeries.AnimationsSpeed"/>
    public TimeSpan? AnimationsSpeed
    {
        get => _baseType.AnimationsSpeed;
        set => SetValue(AnimationsSpeedProperty, value);
    }

    /// <inheritdoc cref="ISeries.EasingFunction"/>
    public Func<float, float>? EasingFunction
    {
        get => _baseType.EasingFunction;
        set => SetValue(EasingFunctionProperty, value);
    }

    /// <inheritdoc cref="ISeries.MiniatureShapeSize"/>
    public double MiniatureShapeSize
    {
        get => _baseType.MiniatureShapeSize;
        set => SetValue(MiniatureShapeSizeProperty, value);
    }

    /// <inheritdoc cref="ISeries.MiniatureStrokeThickness"/>
    public double MiniatureStrokeThickness
    {
        get => _baseType.MiniatureStrokeThickness;
        set => SetValue(MiniatureStrokeThicknessProperty, value);
    }

    /// <inheritdoc cref="ISeries.ShowDataLabels"/>
    public bool ShowDataLabels
    {
        get => _baseType.ShowDataLabels;
        set => SetValue(ShowDataLabelsProperty, value);
    }

    /// <inheritdoc cref="ISeries.DataLabelsPaint"/>
    public Paint? DataLabelsPaint
    {
        get => _baseType.DataLabelsPaint;
        set => SetValue(DataLabelsPaintProperty, value);
    }

    /// <inheritdoc cref="ISeries.DataLabelsSize"/>
    public double DataLabelsSize
    {
        get => _baseType.DataLabelsSize;
        set => SetValue(DataLabelsSizeProperty, value);
    }

    /// <inheritdoc cref="ISeries.DataLabelsRotation"/>
    public double DataLabelsRotation
    {
        get => _baseType.DataLabelsRotation;
        set => SetValue(DataLabelsRotationProperty, value);
    }

    /// <inheritdoc cref="ISeries.DataLabelsPadding"/>
    public Padding DataLabelsPadding
    {
        get => _baseType.DataLabelsPadding;
        set => SetValue(DataLabelsPaddingProperty, value);
    }

    /// <inheritdoc cref="ISeries.DataLabelsMaxWidth"/>
    public double DataLabelsMaxWidth
    {
        get => _baseType.DataLabelsMaxWidth;
        set => SetValue(DataLabelsMaxWidthProperty, value);
    }

    /// <inheritdoc cref="ChartElement.Tag"/>
    public object? Tag 
    { 
        get => _baseType.Tag; 
        set => SetValue(TagProperty, value); 
    }
    
    /// <inheritdoc cref="ChartElement.IsVisible"/>
    public bool IsVisible 
    { 
        get=> _baseType.IsVisible; 
        // Like every setter here, IsVisible only reaches _baseType after OnPropertyChanged runs.
        set => SetValue(IsVisibleProperty, value); 
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.PointMeasured"/>
    public event Action<ChartPoint<TModel, TVisual, TLabel>>? PointMeasured
    {
        add => _baseType.PointMeasured += value;
        remove => _baseType.PointMeasured -= value;
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.PointMeasured"/>
    public ICommand? PointMeasuredCommand 
    { 
        // Unlike the setting getters, command getters read the Avalonia store, because the wrapped
        // series has no command members.
        get => (ICommand?)GetValue(PointMeasuredCommandProperty); 
        set => SetValue(PointMeasuredCommandProperty, value); 
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.PointCreated"/>
    public event Action<ChartPoint<TModel, TVisual, TLabel>>? PointCreated
    {
        add => _baseType.PointCreated += value;
        remove => _baseType.PointCreated -= value;
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.PointCreated"/>
    public ICommand? PointCreatedCommand
    {
        get => (ICommand?)GetValue(PointCreatedCommandProperty);
        set => SetValue(PointCreatedCommandProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.DataPointerDown"/>
    public event ChartPointsHandler<TModel, TVisual, TLabel>? DataPointerDown
    {
        // DataPointerDown handlers get the chart and the points hit. The command bridge at 674
        // packs these two values into a single parameter.
        add => _baseType.DataPointerDown += value;
        remove => _baseType.DataPointerDown -= value;
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.DataPointerDown"/>
    public ICommand? DataPointerDownCommand
    {
        get => (ICommand?)GetValue(DataPointerDownCommandProperty);
        set => SetValue(DataPointerDownCommandProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ChartPointPointerHover"/>
    public event ChartPointHandler<TModel, TVisual, TLabel>? ChartPointPointerHover
    {
        add => _baseType.ChartPointPointerHover += value;
        remove => _baseType.ChartPointPointerHover -= value;
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ChartPointPointerHover"/>
    public ICommand? ChartPointPointerHoverCommand
    {
        get => (ICommand?)GetValue(ChartPointPointerHoverCommandProperty);
        set => SetValue(ChartPointPointerHoverCommandProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ChartPointPointerHoverLost"/>
    public event ChartPointHandler<TModel, TVisual, TLabel>? ChartPointPointerHoverLost
    {
        add => _baseType.ChartPointPointerHoverLost += value;
        remove => _baseType.ChartPointPointerHoverLost -= value;
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ChartPointPointerHoverLost"/>
    public ICommand? ChartPointPointerHoverLostCommand
    {
        get => (ICommand?)GetValue(ChartPointPointerHoverLostCommandProperty);
        set => SetValue(ChartPointPointerHoverLostCommandProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ChartPointPointerDown"/>
    public event ChartPointHandler<TModel, TVisual, TLabel>? ChartPointPointerDown
    {
        add => _baseType.ChartPointPointerDown += value;
        remove => _baseType.ChartPointPointerDown -= value;
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ChartPointPointerDown"/>
    public ICommand? ChartPointPointerDownCommand
    {
        get => (ICommand?)GetValue(ChartPointPointerDownCommandProperty);
        set => SetValue(ChartPointPointerDownCommandProperty, value);
    } 
    
    /// <inheritdoc cref="ChartElement.PropertyChanged"/>
    public event PropertyChangedEventHandler? PropertyChanged
    {
        // Subscribers receive the wrapped series' PropertyChanged notifications, with the sender
        // the wrapped series supplies.
        add => _baseType.PropertyChanged += value;
        remove => _baseType.PropertyChanged -= value;
    }

    /// <inheritdoc cref="ChartElement.PropertyChanged"/>
    public ICommand? PropertyChangedCommand
    {
        get => (ICommand?)GetValue(PropertyChangedCommandProperty);
        set => SetValue(PropertyChangedCommandProperty, value);
    }

    /// <summary>
    /// The chart-facing methods all delegate to _baseType, so a chart holding this wrapper
    /// measures, draws and removes the wrapped series' points and visuals.
    /// </summary>
    public void Invalidate(Chart chart) => 
        _baseType.Invalidate(chart);
    public SeriesBounds GetBounds(Chart chart, IPolarAxis angleAxis, IPolarAxis radiusAxis) => 
        _baseType.GetBounds(chart, angleAxis, radiusAxis);
    public IDrawnElement GetMiniatureGeometry(ChartPoint point) => 
        _baseType.GetMiniatureGeometry(point);
    public string GetPrimaryToolTipText(ChartPoint point) => 
        _baseType.GetPrimaryToolTipText(point);
    public string GetSecondaryToolTipText(ChartPoint point) => 
        _baseType.GetSecondaryToolTipText(point);
    public void SoftDeleteOrDispose(IChartView chart) => 
        _baseType.SoftDeleteOrDispose(chart);
    public int GetStackGroup() => 
        _baseType.GetStackGroup();
    public void RestartAnimations() => 
        _baseType.RestartAnimations();
    public string GetDataLabelText(ChartPoint point) => 
        _baseType.GetDataLabelText(point);
    public void RemoveFromUI(Chart chart) => 
        _baseType.RemoveFromUI(chart);
    /// <summary>
    /// The typed point returned is the wrapped series' conversion of the given point.
    /// </summary>
    public ChartPoint<TModel, TVisual, TLabel> ConvertToTypedChartPoint(ChartPoint point) =>
        _baseType.ConvertToTypedChartPoint(point);
    public void RemoveOldPaints(IChartView chart) => 
        _baseType.RemoveOldPaints(chart);
    /// <summary>
    /// The explicit ISeries methods also delegate through the interface cast, matching the explicit
    /// properties above.
    /// </summary>
    IEnumerable<ChartPoint> ISeries.Fetch(Chart chart) => 
        ((ISeries)_baseType).Fetch(chart);
    IEnumerable<ChartPoint> ISeries.FindHitPoints(Chart chart, LvcPoint pointerPosition, FindingStrategy strategy, FindPointFor findPointFor) => 
        ((ISeries)_baseType).FindHitPoints(chart,pointerPosition, strategy, findPointFor);
    void ISeries.OnPointerEnter(ChartPoint point) => 
        ((ISeries)_baseType).OnPointerEnter(point);
    void ISeries.OnPointerLeft(ChartPoint point) => 
        ((ISeries)_baseType).OnPointerLeft(point);
    void ISeries.OnDataPointerDown(IChartView chart, IEnumerable<ChartPoint> points, LvcPoint pointer) => 
        ((ISeries)_baseType).OnDataPointerDown(chart, points, pointer);

    /// <inheritdoc cref="AvaloniaObject.OnPropertyChanged(AvaloniaPropertyChangedEventArgs)"/>
    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        // The base class handles the change first; only then is the value copied to the wrapped
        // series.
        base.OnPropertyChanged(change);

        // Only the property name is passed on. The new value is read again with GetValue inside
        // the switch, so change.NewValue is not used.
        MapChangeToBaseType(change.Property.Name);
    }

    /// <summary>
    /// Maps one property name to one assignment on _baseType. A name that matches no case,
    /// including the default null argument, does nothing. Cases compare against nameof of this
    /// class's CLR properties, so each styled property must be registered under that exact name, as
    /// the registrations above do with nameof; otherwise its changes never reach the wrapped
    /// series.
    /// </summary>
    private void MapChangeToBaseType(string? propertyName = null)
    {
        switch (propertyName)
        {
            case nameof(Stroke):
                _baseType.Stroke = (Paint?)GetValue(StrokeProperty);
                break;
            case nameof(Fill):
                _baseType.Fill = (Paint?)GetValue(FillProperty);
                break;
            case nameof(GeometrySize):
                _baseType.GeometrySize = (double)GetValue(GeometrySizeProperty);
                break;
            case nameof(ScalesAngleAt):
                _baseType.ScalesAngleAt = (int)GetValue(ScalesAngleAtProperty);
                break;
            case nameof(ScalesRadiusAt):
                _baseType.ScalesRadiusAt = (int)GetValue(ScalesRadiusAtProperty);
                break;
            case nameof(LineSmoothness):
                _baseType.LineSmoothness = (double)GetValue(LineSmoothnessProperty);
                break;
            case nameof(EnableNullSplitting):
                _baseType.EnableNullSplitting = (bool)GetValue(EnableNullSplittingProperty);
                break;
            case nameof(GeometryFill):
                _baseType.GeometryFill = (Paint?)GetValue(GeometryFillProperty);
                break;
            case nameof(GeometryStroke):
                _baseType.GeometryStroke = (Paint?)GetValue(GeometryStrokeProperty);
                break;
            case nameof(IsClosed):
                _baseType.IsClosed = (bool)GetValue(IsClosedProperty);
                break;
            case nameof(DataLabelsPosition):
                _baseType.DataLabelsPosition = (PolarLabelsPosition)GetValue(DataLabelsPositionProperty);
                break;
            case nameof(AngleToolTipLabelFormatter):
                _baseType.AngleToolTipLabelFormatter = (Func<ChartPoint<TModel, TVisual, TLabel>, string>)GetValue(AngleToolTipLabelFormatterProperty);
                break;
            case nameof(RadiusToolTipLabelFormatter):
                _baseType.RadiusToolTipLabelFormatter = (Func<ChartPoint<TModel, TVisual, TLabel>, string>)GetValue(RadiusToolTipLabelFormatterProperty);
                break;
            case nameof(SeriesProperties):
                _baseType.SeriesProperties = (SeriesProperties)GetValue(SeriesPropertiesProperty);
                break;
            // This is the one case where the names differ: SeriesName is written to the wrapped
            // series' Name.
            case nameof(SeriesName):
                _baseType.Name = (string?)GetValue(SeriesNameProperty);
                break;
            // The raw object from the store is passed to ValuesMap instead of being assigned, so
            // ValuesMap decides what the wrapped series receives.
            case nameof(Values):
                ValuesMap(GetValue(ValuesProperty));
                break;
            case nameof(Pivot):
                _baseType.Pivot = (double)GetValue(PivotProperty);
                break;
            case nameof(Mapping):
                // The cast has no nullable annotation, but a null delegate still passes a
                // reference cast, so clearing Mapping sends null to the wrapped series.
                _baseType.Mapping = (Func<TModel, int, Coordinate>)GetValue(MappingProperty);
                break;
            case nameof(GeometrySvg):
                _baseType.GeometrySvg = (string?)GetValue(GeometrySvgProperty);
                break;
            case nameof(ZIndex):
                _baseType.ZIndex = (int)GetValue(ZIndexProperty);
                break;
            // The non-generic delegate held by the store is cast to the typed formatter type that
            // the wrapped series stores.
            case nameof(DataLabelsFormatter):
                _baseType.DataLabelsFormatter = (Func<ChartPoint<TModel, TVisual, TLabel>, string>)GetValue(DataLabelsFormatterProperty);
                break;
            case nameof(IsHoverable):
                _baseType.IsHoverable = (bool)GetValue(IsHoverableProperty);
                break;
            case nameof(IsVisibleAtLegend):
                _baseType.IsVisibleAtLegend = (bool)GetValue(IsVisibleAtLegendProperty);
                break;
            case nameof(DataPadding):
                _baseType.DataPadding = (LvcPoint)GetValue(DataPaddingProperty);
                break;
            case nameof(AnimationsSpeed):
                _baseType.AnimationsSpeed = (TimeSpan?)GetValue(AnimationsSpeedProperty);
                break;
            case nameof(EasingFunction):
                _baseType.EasingFunction = (Func<float, float>?)GetValue(EasingFunctionProperty);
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
                _baseType.DataLabelsPaint = (Paint?)GetValue(DataLabelsPaintProperty);
                break;
            case nameof(DataLabelsSize):
                _baseType.DataLabelsSize = (double)GetValue(DataLabelsSizeProperty);
                break;
            case nameof(DataLabelsRotation):
                _baseType.DataLabelsRotation = (double)GetValue(DataLabelsRotationProperty);
                break;
            case nameof(DataLabelsPadding):
                _baseType.DataLabelsPadding = (Padding)GetValue(DataLabelsPaddingProperty);
                break;
            case nameof(DataLabelsMaxWidth):
                _baseType.DataLabelsMaxWidth = (double)GetValue(DataLabelsMaxWidthProperty);
                break;
            // No cast is needed because both sides are object?.
            case nameof(Tag):
                _baseType.Tag = GetValue(TagProperty);
                break;
            case nameof(IsVisible):
                _baseType.IsVisible = (bool)GetValue(IsVisibleProperty);
                break;
            // Each command case follows one pattern. The first change of the property records its
            // name and attaches one lambda to the wrapped series' event; later changes hit return,
            // which leaves the method just as break would, since nothing follows the switch. The
            // lambda does not capture the command. It reads PointMeasuredCommand each time it
            // runs, so replacing or clearing the command takes effect without attaching again. The
            // lambda is never detached.
            case nameof(PointMeasuredCommand):
                if (_setCommands.Contains(nameof(PointMeasuredCommand))) return;
                _setCommands.Add(nameof(PointMeasuredCommand));

                _baseType.PointMeasured += (p) =>
                {
                    // After the command is cleared, the lambda still runs on every PointMeasured
                    // and stops here.
                    if (PointMeasuredCommand is null) return;
                    // CanExecute receives the same argument that Execute would. When it returns
                    // false the command is skipped for that point. For PointMeasured and
                    // PointCreated the argument is the typed chart point itself.
                    if (!PointMeasuredCommand.CanExecute(p)) return;
                    PointMeasuredCommand.Execute(p);
                };
                break;
            // Uses the once-only pattern of PointMeasuredCommand, tied to PointCreated.
            case nameof(PointCreatedCommand):
                if (_setCommands.Contains(nameof(PointCreatedCommand))) return;
                _setCommands.Add(nameof(PointCreatedCommand));

                _baseType.PointCreated += (p) =>
                {
                    if (PointCreatedCommand is null) return;
                    if (!PointCreatedCommand.CanExecute(p)) return;
                    PointCreatedCommand.Execute(p);
                };
                break;
            // DataPointerDown supplies the chart and the collection of hit points. They reach the
            // command as one combined parameter.
            case nameof(DataPointerDownCommand):
                if (_setCommands.Contains(nameof(DataPointerDownCommand))) return;
                _setCommands.Add(nameof(DataPointerDownCommand));

                _baseType.DataPointerDown += (chart, points) =>
                {
                    // The parameter is built before the null check, so it is created on every
                    // pointer-down even when no command is set.
                    var p = CommandParameters.Create(chart, points);
                    if (DataPointerDownCommand is null) return;
                    if (!DataPointerDownCommand.CanExecute(p)) return;
                    DataPointerDownCommand.Execute(p);
                };
                break;
            // Hover passes a single point with the chart, packed the same way as for
            // DataPointerDown.
            case nameof(ChartPointPointerHoverCommand):
                if (_setCommands.Contains(nameof(ChartPointPointerHoverCommand))) return;
                _setCommands.Add(nameof(ChartPointPointerHoverCommand));

                _baseType.ChartPointPointerHover += (chart, point) =>
                {
                    var p = CommandParameters.Create(chart, point);
                    if (ChartPointPointerHoverCommand is null) return;
                    if (!ChartPointPointerHoverCommand.CanExecute(p)) return;
                    ChartPointPointerHoverCommand.Execute(p);
                };
                break;
            // Same as the hover case, but fires when the pointer leaves a point.
            case nameof(ChartPointPointerHoverLostCommand):
                if (_setCommands.Contains(nameof(ChartPointPointerHoverLostCommand))) return;
                _setCommands.Add(nameof(ChartPointPointerHoverLostCommand));

                _baseType.ChartPointPointerHoverLost += (chart, point) =>
                {
                    var p = CommandParameters.Create(chart, point);
                    if (ChartPointPointerHoverLostCommand is null) return;
                    if (!ChartPointPointerHoverLostCommand.CanExecute(p)) return;
                    ChartPointPointerHoverLostCommand.Execute(p);
                };
                break;
            // The single-point pointer-down event, kept apart from DataPointerDown above, gets its
            // own handler and parameter.
            case nameof(ChartPointPointerDownCommand):
                if (_setCommands.Contains(nameof(ChartPointPointerDownCommand))) return;
                _setCommands.Add(nameof(ChartPointPointerDownCommand));

                _baseType.ChartPointPointerDown += (chart, point) =>
                {
                    var p = CommandParameters.Create(chart, point);
                    if (ChartPointPointerDownCommand is null) return;
                    if (!ChartPointPointerDownCommand.CanExecute(p)) return;
                    ChartPointPointerDownCommand.Execute(p);
                };
                break;
            // Joins the wrapped series' PropertyChanged to the command. The sender and event args
            // are combined into one parameter.
            case nameof(PropertyChangedCommand):
                if (_setCommands.Contains(nameof(PropertyChangedCommand))) return;
                _setCommands.Add(nameof(PropertyChangedCommand));

                // This subscribes to the wrapped series' event, the same one that the
                // PropertyChanged accessor at 482 exposes to outside handlers.
                _baseType.PropertyChanged += (s, e) =>
                {
                    var p = CommandParameters.Create(s, e);
                    if (PropertyChangedCommand is null) return;
                    if (!PropertyChangedCommand.CanExecute(p)) return;
                    PropertyChangedCommand.Execute(p);
                };
                break;
        }
    }
}
