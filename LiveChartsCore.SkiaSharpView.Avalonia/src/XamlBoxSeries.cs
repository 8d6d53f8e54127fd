using Avalonia;
using Avalonia.Data;
using LiveChartsCore.Drawing;
using LiveChartsCore.Generators;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Events;
using LiveChartsCore.Kernel.Providers;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.Painting;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.VisualStates;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Input;

namespace LiveChartsCore.SkiaSharpView.Avalonia;

[XamlClass(typeof(BoxSeries<,,>), TVisual = typeof(BoxGeometry))]
public class XamlBoxSeries<TModel, TVisual, TLabel>
    : XamlSeries, IBoxSeries, IXamlWrapper<BoxSeries<TModel, TVisual, TLabel>>
    where TVisual : BaseBoxGeometry, new()
    where TLabel : BaseLabelGeometry, new()
{
    /// <summary>
    /// There is one default instance per closed generic type, since static fields in a generic
    /// class exist once per set of type arguments. It is read only to seed the default of every
    /// property registered below, so an unset property reads the same as on a plain BoxSeries.
    /// Every registration passes true as the inherits flag, so a value set on an ancestor in the
    /// tree flows to this series unless it is set locally.
    /// </summary>
    private static readonly BoxSeries<TModel, TVisual, TLabel> _defaultBoxSeries = new();
    /// <summary>
    /// This is the series the wrapper owns and drives. Property getters read from it, while setters
    /// write the Avalonia store and reach it only through OnPropertyChanged. Command getters are
    /// the exception and read the store, since the wrapped series holds no commands.
    /// </summary>
    private readonly BoxSeries<TModel, TVisual, TLabel> _baseType = new();
    /// <summary>
    /// Names of the command properties whose relay handler is already attached to the wrapped
    /// series. Each relay is subscribed at most once per instance and is never removed. It reads
    /// the current command when the event fires, so rebinding or clearing a command needs no new
    /// subscription.
    /// </summary>
    private HashSet<string> _setCommands = new();

    /// <summary>
    /// Initializes a new instance of <see cref="XamlBoxSeries{TModel, TVisual, TLabel}"/>.
    /// </summary>
    public XamlBoxSeries()
    {
    }

    /// <summary>
    /// Identifies the <see cref="AvaloniaProperty"/> of the <see cref="PointMeasuredCommand"/> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> PointMeasuredCommandProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, ICommand?>("PointMeasuredCommand", null, true, BindingMode.OneWay);
    /// <summary>
    /// Identifies the <see cref="AvaloniaProperty"/> of the <see cref="PointCreatedCommand"/> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> PointCreatedCommandProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, ICommand?>("PointCreatedCommand", null, true, BindingMode.OneWay);
    /// <summary>
    /// Identifies the <see cref="AvaloniaProperty"/> of the <see cref="DataPointerDownCommand"/> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> DataPointerDownCommandProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, ICommand?>("DataPointerDownCommand", null, true, BindingMode.OneWay);
    /// <summary>
    /// Identifies the <see cref="AvaloniaProperty"/> of the <see cref="ChartPointPointerHoverCommand"/> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> ChartPointPointerHoverCommandProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, ICommand?>("ChartPointPointerHoverCommand", null, true, BindingMode.OneWay);
    /// <summary>
    /// Identifies the <see cref="AvaloniaProperty"/> of the <see cref="ChartPointPointerHoverLostCommand"/> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> ChartPointPointerHoverLostCommandProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, ICommand?>("ChartPointPointerHoverLostCommand", null, true, BindingMode.OneWay);
    /// <summary>
    /// Identifies the <see cref="AvaloniaProperty"/> of the <see cref="ChartPointPointerDownCommand"/> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> ChartPointPointerDownCommandProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, ICommand?>("ChartPointPointerDownCommand", null, true, BindingMode.OneWay);
    /// <summary>
    /// Identifies the <see cref="AvaloniaProperty"/> of the <see cref="PropertyChangedCommand"/> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> PropertyChangedCommandProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, ICommand?>("PropertyChangedCommand", null, true, BindingMode.OneWay);

    /// <summary>
    /// Identifies the <see cref="MaxBarWidth" /> dependency property.
    /// </summary>
    public static readonly AvaloniaProperty<double> MaxBarWidthProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, double>("MaxBarWidth", _defaultBoxSeries.MaxBarWidth, true);

    /// <summary>
    /// Identifies the <see cref="Padding" /> dependency property.
    /// </summary>
    public static readonly AvaloniaProperty<double> PaddingProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, double>("Padding", _defaultBoxSeries.Padding, true);
    // End BoxSerie

    // Start StrokeAndFillCartesianSeries
    /// <summary>
    /// Identifies the <see cref="Stroke" /> dependency property.
    /// </summary>
    public static readonly AvaloniaProperty<Paint?> StrokeProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, Paint?>("Stroke", _defaultBoxSeries.Stroke, true);
    /// <summary>
    /// Identifies the <see cref="Fill" /> dependency property.
    /// </summary>
    public static readonly AvaloniaProperty<Paint?> FillProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, Paint?>("Fill", _defaultBoxSeries.Fill, true);
    // End StrokeAndFillCartesianSeries

    // Start CartesianSeries
    /// <summary>
    /// Identifies the <see cref="ScalesXAt" /> dependency property.
    /// </summary>
    public static readonly AvaloniaProperty<int> ScalesXAtProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, int>("ScalesXAt", _defaultBoxSeries.ScalesXAt, true);
    /// <summary>
    /// Identifies the <see cref="ScalesYAt" /> dependency property.
    /// </summary>
    public static readonly AvaloniaProperty<int> ScalesYAtProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, int>("ScalesYAt", _defaultBoxSeries.ScalesYAt, true);
    /// <summary>
    /// Identifies the <see cref="DataLabelsPosition"/> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<DataLabelsPosition> DataLabelsPositionProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, DataLabelsPosition>("DataLabelsPosition", _defaultBoxSeries.DataLabelsPosition, true);
    /// <summary>
    /// Identifies the <see cref="DataLabelsTranslate"/> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<LvcPoint?> DataLabelsTranslateProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, LvcPoint?>("DataLabelsTranslate", _defaultBoxSeries.DataLabelsTranslate, true);
    /// <summary>
    /// Identifies the <see cref="XToolTipLabelFormatter" /> dependency property.
    /// </summary>
    public static readonly AvaloniaProperty<Func<ChartPoint, string>?> XToolTipLabelFormatterProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, Func<ChartPoint, string>?>("XToolTipLabelFormatter", (Func<ChartPoint, string>?)_defaultBoxSeries.XToolTipLabelFormatter, true);
    /// <summary>
    /// Identifies the <see cref="YToolTipLabelFormatter" /> dependency property.
    /// </summary>
    public static readonly AvaloniaProperty<Func<ChartPoint, string>?> YToolTipLabelFormatterProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, Func<ChartPoint, string>?>("YToolTipLabelFormatter", (Func<ChartPoint, string>?)_defaultBoxSeries.YToolTipLabelFormatter, true);
    /// <summary>
    /// Identifies the <see cref="ClippingMode"/> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<ClipMode> ClippingModeProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, ClipMode>("ClippingMode", _defaultBoxSeries.ClippingMode, true);
    // End CartesianSeries

    // start Series
    /// <summary>
    /// Identifies the <see cref="SeriesProperties"/> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<SeriesProperties> SeriesPropertiesProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, SeriesProperties>("SeriesProperties", _defaultBoxSeries.SeriesProperties, true);
    /// <summary>
    /// Identifies the <see cref="SeriesName" /> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<string?> SeriesNameProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, string?>("SeriesName", _defaultBoxSeries.Name, true);
    /// <summary>
    /// Identifies the <see cref="Values" /> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<object?> ValuesProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, object?>("Values", _defaultBoxSeries.Values, true);
    /// <summary>
    /// Identifies the <see cref="Pivot" /> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<double> PivotProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, double>("Pivot", _defaultBoxSeries.Pivot, true);
    /// <summary>
    /// Identifies the <see cref="Mapping" /> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<Func<TModel, int, Coordinate>?> MappingProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, Func<TModel, int, Coordinate>?>("Mapping", _defaultBoxSeries.Mapping, true);
    /// <summary>
    /// Identifies the <see cref="GeometrySvg" /> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<string?> GeometrySvgProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, string?>("GeometrySvg", _defaultBoxSeries.GeometrySvg, true);
    /// <summary>
    /// Identifies the <see cref="ZIndex"/> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<int> ZIndexProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, int>("ZIndex", _defaultBoxSeries.ZIndex, true);
    /// <summary>
    /// Identifies the <see cref="DataLabelsFormatter" /> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<Func<ChartPoint, string>?> DataLabelsFormatterProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, Func<ChartPoint, string>?>("DataLabelsFormatter", (Func<ChartPoint, string>?)_defaultBoxSeries.DataLabelsFormatter, true);
    /// <summary>
    /// Identifies the <see cref="IsHoverableProperty" />.
    /// </summary>
    public static readonly AvaloniaProperty<bool> IsHoverableProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, bool>("IsHoverable", _defaultBoxSeries.IsHoverable, true);
    /// <summary>
    /// Identifies the <see cref="IsVisibleAtLegend"/> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<bool> IsVisibleAtLegendProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, bool>("IsVisibleAtLegend", _defaultBoxSeries.IsVisibleAtLegend, true);
    /// <summary>
    /// Identifies the <see cref="DataPadding"/> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<LvcPoint> DataPaddingProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, LvcPoint>("DataPadding", _defaultBoxSeries.DataPadding, true);
    /// <summary>
    /// Identifies the <see cref="AnimationsSpeed"/> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<TimeSpan?> AnimationsSpeedProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, TimeSpan?>("AnimationsSpeed", _defaultBoxSeries.AnimationsSpeed, true);
    /// <summary>
    /// Identifies the <see cref="EasingFunction"/> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<Func<float, float>> EasingFunctionProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, Func<float, float>>("EasingFunction", _defaultBoxSeries.EasingFunction, true);
    /// <summary>
    /// Identifies the <see cref="MiniatureShapeSize"/> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<double> MiniatureShapeSizeProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, double>("MiniatureShapeSize", _defaultBoxSeries.MiniatureShapeSize, true);
    /// <summary>
    /// Identifies the <see cref="MiniatureStrokeThickness"/> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<double> MiniatureStrokeThicknessProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, double>("MiniatureStrokeThickness", _defaultBoxSeries.MiniatureStrokeThickness, true);
    /// <summary>
    /// Identifies the <see cref="ShowDataLabels"/> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<bool> ShowDataLabelsProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, bool>("ShowDataLabels", _defaultBoxSeries.ShowDataLabels, true);
    /// <summary>
    /// Identifies the <see cref="DataLabelsPaint"/> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<Paint?> DataLabelsPaintProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, Paint?>("DataLabelsPaint", _defaultBoxSeries.DataLabelsPaint, true);
    /// <summary>
    /// Identifies the <see cref="DataLabelsSize"/> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<double> DataLabelsSizeProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, double>("DataLabelsSize", _defaultBoxSeries.DataLabelsSize, true);
    /// <summary>
    /// Identifies the <see cref="DataLabelsRotation"/> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<double> DataLabelsRotationProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, double>("DataLabelsRotation", _defaultBoxSeries.DataLabelsRotation, true);
    /// <summary>
    /// Identifies the <see cref="DataLabelsPadding"/> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<Padding> DataLabelsPaddingProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, Padding>("DataLabelsPadding", _defaultBoxSeries.DataLabelsPadding, true);
    /// <summary>
    /// Identifies the <see cref="DataLabelsMaxWidthProperty"/> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<double> DataLabelsMaxWidthProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, double>("DataLabelsMaxWidth", _defaultBoxSeries.DataLabelsMaxWidth, true);
    // End
    // Start ChartElement
    /// <summary>
    /// Identifies the <see cref="Tag"/> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<object?> TagProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, object?>("Tag", _defaultBoxSeries.Tag, true);
    /// <summary>
    /// Identifies the <see cref="IsVisible"/> bindable property.
    /// </summary>
    public static readonly AvaloniaProperty<bool> IsVisibleProperty = AvaloniaProperty.Register<XamlBoxSeries<TModel, TVisual, TLabel>, bool>("IsVisible", _defaultBoxSeries.IsVisible, true);
    // End

    /// <summary>
    /// The wrapped series.
    /// </summary>
    protected override ISeries WrappedSeries => _baseType;

    /// <summary>
    /// This exposes the wrapped series itself, so callers using it change state without passing
    /// through the Avalonia store.
    /// </summary>
    BoxSeries<TModel, TVisual, TLabel> IXamlWrapper<BoxSeries<TModel, TVisual, TLabel>>.WrappedObject => _baseType;

    /// <summary>
    /// Setting the name through ISeries writes the inherited Name of this wrapper, not the wrapped
    /// series' name. The wrapped series is named only through SeriesName.
    /// </summary>
    string? ISeries.Name { set => base.Name = value; }

    /// <summary>
    /// Gets or sets the formatter for the tool tip in the x axis.
    /// </summary>
    public Func<ChartPoint, string>? XToolTipLabelFormatter { get => (Func<ChartPoint, string>?)_baseType.XToolTipLabelFormatter; set => SetValue(XToolTipLabelFormatterProperty, value); }
    /// <summary>
    /// Gets or sets the formatter for the tool tip in the y axis.
    /// </summary>
    public Func<ChartPoint, string>? YToolTipLabelFormatter { get => (Func<ChartPoint, string>?)_baseType.YToolTipLabelFormatter; set => SetValue(YToolTipLabelFormatterProperty, value); }
    /// <summary>
    /// Gets or sets the series properties.
    /// </summary>
    /// <value>
    /// The series properties.
    /// </value>
    public SeriesProperties SeriesProperties { get => _baseType.SeriesProperties; set => SetValue(SeriesPropertiesProperty, value); }

    /// <summary>
    /// Explicit interface access writes the wrapped series directly and bypasses the Avalonia
    /// store. SeriesPropertiesProperty keeps its old value, while the public getter, which reads
    /// the wrapped series, shows the new one.
    /// </summary>
    SeriesProperties IInternalSeries.SeriesProperties
    {
        get => ((IInternalSeries)_baseType).SeriesProperties;
        set => ((IInternalSeries)_baseType).SeriesProperties = value;
    }

    /// <summary>
    /// Gets or sets the values.
    /// </summary>
    /// <value>
    /// The values.
    /// </value>
    public object? Values { get => _baseType.Values; set => SetValue(ValuesProperty, value); }

    /// <summary>
    /// This is the same bypass as above. Setting Values through ISeries skips ValuesMap and leaves
    /// ValuesProperty unchanged.
    /// </summary>
    IEnumerable? ISeries.Values
    {
        get => ((ISeries)_baseType).Values;
        set => ((ISeries)_baseType).Values = value;
    }

    /// <summary>
    /// Gets or sets the series identifier, series with the same id in a chart are stack together.
    /// </summary>
    /// <value>
    /// The stack group.
    /// </value>
    int ISeries.SeriesId
    {
        // The id lives only on the wrapped series. There is no bindable property for it, so it can
        // be set only through ISeries.
        get => ((ISeries)_baseType).SeriesId;
        set => ((ISeries)_baseType).SeriesId = value;
    }
    /// <summary>
    /// Gets a value indicating whether this series requires searching the closest point for <see cref="ChartPointChart.DataPointerDown"/> event.
    /// </summary>
    bool ISeries.RequiresFindClosestOnPointerDown => ((ISeries)_baseType).RequiresFindClosestOnPointerDown;
    /// <summary>
    /// Gets or sets the formatter.
    /// </summary>
    /// <value>
    /// The formatter.
    /// </value>
    public Func<ChartPoint, string>? DataLabelsFormatter
    {
        // A formatter set through this wrapper is the same delegate object the store holds, so the
        // cast back to the untyped signature returns it unchanged.
        get => (Func<ChartPoint, string>?)_baseType.DataLabelsFormatter; set => SetValue(DataLabelsFormatterProperty, value);
    }

    Func<ChartPoint, string>? ISeries.DataLabelsFormatter
    {
        get => ((ISeries)_baseType).DataLabelsFormatter;
        // Setting through ISeries bypasses the store, so DataLabelsFormatterProperty keeps its
        // previous value.
        set => ((ISeries)_baseType).DataLabelsFormatter = value;
    }

    Func<ChartPoint, string>? ICartesianSeries.XToolTipLabelFormatter
    {
        get => ((ICartesianSeries)_baseType).XToolTipLabelFormatter;
        set => ((ICartesianSeries)_baseType).XToolTipLabelFormatter = value;
    }

    Func<ChartPoint, string>? ICartesianSeries.YToolTipLabelFormatter
    {
        get => ((ICartesianSeries)_baseType).YToolTipLabelFormatter;
        set => ((ICartesianSeries)_baseType).YToolTipLabelFormatter = value;
    }

    /// <summary>
    /// Gets the data factory.
    /// </summary>
    /// <value>
    /// The data factory.
    /// </value>
    public DataFactory<TModel> DataFactory => _baseType.DataFactory;

    /// <summary>
    /// Gets the visual states dictionary.
    /// </summary>
    /// <value>
    /// The visual states dictionary.
    /// </value>
    public VisualStatesDictionary VisualStates => _baseType.VisualStates;

    ChartElement IChartElement.ChartElementSource => ((IChartElement)_baseType).ChartElementSource;

    /// <summary>
    /// Gets the maximum width of the column.
    /// </summary>
    /// <value>
    /// The maximum width of the column.
    /// </value>
    public double MaxBarWidth
    {
        // The setter does not touch the wrapped series directly. SetValue raises
        // OnPropertyChanged, which copies the value across. If the store value does not change,
        // nothing is forwarded. The getter always reports what the wrapped series holds, which can
        // differ from the store after a direct write to the wrapped series.
        get => _baseType.MaxBarWidth; set => SetValue(MaxBarWidthProperty, value);
    }

    /// <summary>
    /// Gets the column padding.
    /// </summary>
    /// <value>
    /// Padding.
    /// </value>
    public double Padding
    {
        get => _baseType.Padding; set => SetValue(PaddingProperty, value);
    }

    /// <summary>
    /// Gets or sets the stroke paint.
    /// </summary>
    /// <value>
    /// The paint.
    /// </value>
    public Paint? Stroke
    {
        get => _baseType.Stroke; set => SetValue(StrokeProperty, value);
    }

    /// <summary>
    /// Gets or sets the background paint.
    /// </summary>
    /// <value>
    /// The paint.
    /// </value>
    public Paint? Fill
    {
        get => _baseType.Fill; set => SetValue(FillProperty, value);
    }

    /// <summary>
    /// Gets or sets the index of the x scale the series is meant to scale to.
    /// </summary>
    /// <value>
    /// The x index of the scale.
    /// </value>
    public int ScalesXAt
    {
        get => _baseType.ScalesXAt; set => SetValue(ScalesXAtProperty, value);
    }

    /// <summary>
    /// Gets or sets the index of the y scale the series is meant to scale to.
    /// </summary>
    /// <value>
    /// The y index of the scale.
    /// </value>
    public int ScalesYAt
    {
        get => _baseType.ScalesYAt; set => SetValue(ScalesYAtProperty, value);
    }

    /// <summary>
    /// Gets or sets the data labels position.
    /// </summary>
    /// <value>
    /// The data labels position.
    /// </value>
    public DataLabelsPosition DataLabelsPosition
    {
        get => _baseType.DataLabelsPosition; set => SetValue(DataLabelsPositionProperty, value);
    }

    /// <summary>
    /// Gets or sets the data labels translate.
    /// This property is used as an offset for the labels, it works in any <see cref="DataLabelsPosition"/>
    /// </summary>
    /// <value>
    /// The data labels translate.
    /// </value>
    public LvcPoint? DataLabelsTranslate
    {
        get => _baseType.DataLabelsTranslate; set => SetValue(DataLabelsTranslateProperty, value);
    }

    /// <summary>
    /// Gets or sets the series clipping mode.
    /// </summary>
    /// <value>
    /// The clipping mode.
    /// </value>
    public ClipMode ClippingMode
    {
        get => _baseType.ClippingMode; set => SetValue(ClippingModeProperty, value);
    }

    /// <summary>
    /// Gets or sets the name of the series.
    /// </summary>
    public string? SeriesName
    {
        // This reads and writes the wrapped series' Name, which is separate from this wrapper's
        // own Name.
        get => _baseType.Name; set => SetValue(SeriesNameProperty, value);
    }

    /// <summary>
    /// Gets or sets the pivot.
    /// </summary>
    /// <value>
    /// The pivot.
    /// </value>
    public double Pivot
    {
        get => _baseType.Pivot; set => SetValue(PivotProperty, value);
    }

    /// <summary>
    /// Gets or sets the mapping.
    /// </summary>
    /// <value>
    /// The the conversion method to convert instances of type <typeparamref name="TModel"/> to coordinates in the chart space.
    /// </value>
    public Func<TModel, int, Coordinate>? Mapping
    {
        get => _baseType.Mapping; set => SetValue(MappingProperty, value);
    }

    /// <summary>
    /// Gets or sets the SVG string that represents the geometry to use in the point. To use this property the geometry in <typeparamref name="TVisual"/> should have the Data property.
    /// </summary>
    public string? GeometrySvg
    {
        get => _baseType.GeometrySvg; set => SetValue(GeometrySvgProperty, value);
    }

    /// <summary>
    /// Gets or sets the index of the series in the chart...
    /// </summary>
    public int ZIndex
    {
        get => _baseType.ZIndex; set => SetValue(ZIndexProperty, value);
    }

    /// <summary>
    /// Gets a value indicating whether is hoverable.
    /// </summary>
    public bool IsHoverable
    {
        get => _baseType.IsHoverable; set => SetValue(IsHoverableProperty, value);
    }

    /// <summary>
    /// Gets or sets a value indicating whether this series is visible at the legend.
    /// </summary>
    public bool IsVisibleAtLegend
    {
        get => _baseType.IsVisibleAtLegend; set => SetValue(IsVisibleAtLegendProperty, value);
    }

    /// <summary>
    /// Gets the padding used for the data laber.
    /// </summary>
    public LvcPoint DataPadding
    {
        get => _baseType.DataPadding; set => SetValue(DataPaddingProperty, value);
    }

    /// <summary>
    /// Gets or sets the animations speed.
    /// </summary>
    /// <value>
    /// The animations speed.
    /// </value>
    public TimeSpan? AnimationsSpeed
    {
        get => _baseType.AnimationsSpeed; set => SetValue(AnimationsSpeedProperty, value);
    }

    /// <summary>
    /// Gets or sets the animation easing function.
    /// </summary>
    public Func<float, float>? EasingFunction
    {
        get => _baseType.EasingFunction; set => SetValue(EasingFunctionProperty, value);
    }

    /// <summary>
    /// Gets or sets the miniature shape size.
    /// </summary>
    /// <value>
    /// The miniature shape size.
    /// </value>
    public double MiniatureShapeSize
    {
        get => _baseType.MiniatureShapeSize; set => SetValue(MiniatureShapeSizeProperty, value);
    }

    /// <summary>
    /// Gets or sets the miniature stroke thickness.
    /// </summary>
    /// <value>
    /// The miniature stroke thickness.
    /// </value>
    public double MiniatureStrokeThickness
    {
        get => _baseType.MiniatureStrokeThickness; set => SetValue(MiniatureStrokeThicknessProperty, value);
    }

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="Series{TModel, TVisual, TLabel}"/> should show the data label..
    /// </summary>
    public bool ShowDataLabels { get => _baseType.ShowDataLabels; set => SetValue(ShowDataLabelsProperty, value); }

    /// <summary>
    /// Gets or sets the color of font of the data labels.
    /// </summary>
    public Paint? DataLabelsPaint
    {
        get => _baseType.DataLabelsPaint; set => SetValue(DataLabelsPaintProperty, value);
    }

    /// <summary>
    /// Gets or sets the size of the font for the data labels.
    /// </summary>
    public double DataLabelsSize
    {
        get => _baseType.DataLabelsSize; set => SetValue(DataLabelsSizeProperty, value);
    }

    /// <summary>
    /// Gets or sets the labels rotation.
    /// </summary>
    public double DataLabelsRotation
    {
        get => _baseType.DataLabelsRotation; set => SetValue(DataLabelsRotationProperty, value);
    }

    /// <summary>
    /// Gets the label's padding.
    /// </summary>
    public Padding DataLabelsPadding
    {
        get => _baseType.DataLabelsPadding; set => SetValue(DataLabelsPaddingProperty, value);
    }

    /// <summary>
    /// Gets or sets the label's max width.
    /// </summary>
    public double DataLabelsMaxWidth
    {
        get => _baseType.DataLabelsMaxWidth; set => SetValue(DataLabelsMaxWidthProperty, value);
    }

    /// <summary>
    /// Gets or sets where you can store custom information about this instance.
    /// </summary>
    /// <value>
    /// The tag.
    /// </value>
    public object? Tag
    { get => _baseType.Tag; set => SetValue(TagProperty, value); }

    /// <summary>
    /// Gets or sets a value indicating whether this instance is visible to the user in the chart.
    /// </summary>
    /// <value>
    ///   <c>true</c> if this instance is visible; otherwise, <c>false</c>.
    /// </value>
    public bool IsVisible { get => _baseType.IsVisible; set => SetValue(IsVisibleProperty, value); }

    /// <summary>
    /// Occurs when a <see cref="ChartPoint{TModel, TVisual, TLabel}.Model"/> has been measured, the motion of animations depend on this event.
    /// </summary>
    public event Action<ChartPoint<TModel, TVisual, TLabel>>? PointMeasured
    {
        // Handlers attach directly to the wrapped series and run alongside any command relay for
        // the same event. Removing a handler never detaches the relay.
        add => _baseType.PointMeasured += value;
        remove => _baseType.PointMeasured -= value;
    }
    /// <summary>
    /// Gets or sets the command to execute when a <see cref="ChartPoint{TModel, TVisual, TLabel}.Model"/> has been measured, the motion of animations depend on this event. 
    /// The command parameter is a <see cref="CommandParameters{TArg1, TArg2}"/> <see cref="ChartPoint{TModel, TVisual, TLabel}"/> instance.
    /// </summary>
    public ICommand? PointMeasuredCommand
    {
        // The command is read from the store rather than the wrapped series, because it exists
        // only on this wrapper. The relay reads this getter each time the event fires.
        get => (ICommand?)GetValue(PointMeasuredCommandProperty);
        set => SetValue(PointMeasuredCommandProperty, value);
    }

    /// <summary>
    /// Occurs when a visual point has been created, this event executes before it is animated.
    /// </summary>
    public event Action<ChartPoint<TModel, TVisual, TLabel>>? PointCreated
    {
        add => _baseType.PointCreated += value;
        remove => _baseType.PointCreated -= value;
    }
    /// <summary>
    /// Gets or sets the command to execute when a new point has been created, this command executes before the point is animated.
    /// The command parameter is a <see cref="CommandParameters{TArg1, TArg2}"/> <see cref="ChartPoint{TModel, TVisual, TLabel}"/> instance.
    /// </summary>
    public ICommand? PointCreatedCommand
    {
        get => (ICommand?)GetValue(PointCreatedCommandProperty);
        set => SetValue(PointCreatedCommandProperty, value);
    }

    /// <summary>
    /// Triggered when a pointer/cursor touches or passes over the data chart, this event returns any <see cref="ChartPoint"/> the pointer touches.
    /// </summary>
    public event ChartPointsHandler<TModel, TVisual, TLabel>? DataPointerDown
    {
        add => _baseType.DataPointerDown += value;
        remove => _baseType.DataPointerDown -= value;
    }
    /// <summary>
    /// Gets or sets the command to execute when a pointer/cursor touches or passes over the data chart, this event returns any <see cref="ChartPoint"/> the pointer touches.
    /// </summary>
    public ICommand? DataPointerDownCommand
    {
        get => (ICommand?)GetValue(DataPointerDownCommandProperty);
        set => SetValue(DataPointerDownCommandProperty, value);
    }

    /// <summary>
    /// Triggered when a pointer/cursor touches or passes over a data point, this event returns the closest data point the pointer touches.
    /// </summary>
    public event ChartPointHandler<TModel, TVisual, TLabel>? ChartPointPointerHover
    {
        add => _baseType.ChartPointPointerHover += value;
        remove => _baseType.ChartPointPointerHover -= value;
    }
    /// <summary>
    /// Gets or sets the command to execute when a pointer/cursor touches or passes over a data point, this event returns the closest data point the pointer touches.
    /// </summary>
    public ICommand? ChartPointPointerHoverCommand
    {
        get => (ICommand?)GetValue(ChartPointPointerHoverCommandProperty);
        set => SetValue(ChartPointPointerHoverCommandProperty, value);
    }

    /// <summary>
    /// Triggered when a pointer/cursor touches or passes over a data point, this event returns the closest data point  the pointer touches.
    /// </summary>
    public event ChartPointHandler<TModel, TVisual, TLabel>? ChartPointPointerHoverLost
    {
        add => _baseType.ChartPointPointerHoverLost += value;
        remove => _baseType.ChartPointPointerHoverLost -= value;
    }
    /// <summary>
    /// Gets or sets the command to execute when a pointer/cursor lefts a point, this event returns the chart point the pointer was over.
    /// </summary>
    public ICommand? ChartPointPointerHoverLostCommand
    {
        get => (ICommand?)GetValue(ChartPointPointerHoverLostCommandProperty);
        set => SetValue(ChartPointPointerHoverLostCommandProperty, value);
    }

    /// <summary>
    /// Triggered when a pointer/cursor is pressed over a data point, this event returns the closest data point the pointer touches.
    /// </summary>
    public event ChartPointHandler<TModel, TVisual, TLabel>? ChartPointPointerDown
    {
        add => _baseType.ChartPointPointerDown += value;
        remove => _baseType.ChartPointPointerDown -= value;
    }

    /// <summary>
    /// Gets or sets the command to execute when a pointer/cursor pointer is pressed over a data point, this event returns the point and the current pointer position.
    /// </summary>
    public ICommand? ChartPointPointerDownCommand
    {
        get => (ICommand?)GetValue(ChartPointPointerDownCommandProperty);
        set => SetValue(ChartPointPointerDownCommandProperty, value);
    }

    /// <summary>
    /// Occurs when a property changes in the object and its state is marked as stale.
    /// </summary>
    public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged
    {
        add => _baseType.PropertyChanged += value;
        remove => _baseType.PropertyChanged -= value;
    }
    /// <summary>
    /// Gets or sets a command to execute when a property changes in the object and its state is marked as stale.
    /// </summary>
    public ICommand? PropertyChangedCommand
    {
        get => (ICommand?)GetValue(PropertyChangedCommandProperty);
        set => SetValue(PropertyChangedCommandProperty, value);
    }

    /// <inheritdoc cref="ChartElement.Invalidate(Chart)"/>
    public void Invalidate(Chart chart) => _baseType.Invalidate(chart);

    /// <inheritdoc cref="CartesianSeries{TModel, TVisual, TLabel}.GetBounds(Chart, ICartesianAxis, ICartesianAxis)"/>
    public SeriesBounds GetBounds(
        Chart chart, ICartesianAxis secondaryAxis, ICartesianAxis primaryAxis)
    {
        // Bounds come from the wrapped series, so they reflect only values already forwarded to
        // it.
        return _baseType.GetBounds(chart, secondaryAxis, primaryAxis);
    }

    /// <summary>
    /// Gets the miniature visual for a series, this visual is used
    /// in the legend, tooltips and any other visual.
    /// </summary>
    /// <returns></returns>
    public IDrawnElement GetMiniatureGeometry(ChartPoint point)
    {
        return _baseType.GetMiniatureGeometry(point);
    }

    /// <inheritdoc cref="Series{TModel, TVisual,TLabel}.GetPrimaryToolTipText(ChartPoint)"/>
    public string? GetPrimaryToolTipText(ChartPoint point) => _baseType.GetPrimaryToolTipText(point);

    /// <inheritdoc cref="Series{TModel, TVisual,TLabel}.GetSecondaryToolTipText(ChartPoint)"/>
    public string? GetSecondaryToolTipText(ChartPoint point) => _baseType.GetSecondaryToolTipText(point);

    /// <inheritdoc cref="Series{TModel, TVisual,TLabel}.SoftDeleteOrDispose(IChartView)"/>
    public void SoftDeleteOrDispose(IChartView chart) => _baseType.SoftDeleteOrDispose(chart);

    /// <inheritdoc cref="Series{TModel, TVisual,TLabel}.GetStackGroup()"/>
    public int GetStackGroup() => _baseType.GetStackGroup();

    /// <inheritdoc cref="Series{TModel, TVisual,TLabel}.RestartAnimations"/>
    public void RestartAnimations() => _baseType.RestartAnimations();

    /// <inheritdoc cref="ISeries.Fetch(Chart)"/>
    IEnumerable<ChartPoint> ISeries.Fetch(Chart chart) => ((ISeries)_baseType).Fetch(chart);

    /// <inheritdoc cref="Series{TModel, TVisual,TLabel}.GetDataLabelText(ChartPoint)"/>
    public string GetDataLabelText(ChartPoint point) => _baseType.GetDataLabelText(point);

    /// <inheritdoc cref="ChartElement.RemoveFromUI(Chart)"/>
    public void RemoveFromUI(Chart chart) => _baseType.RemoveFromUI(chart);

    /// <inheritdoc cref="ISeries.FindHitPoints(Chart, LvcPoint, FindingStrategy, FindPointFor)"/>
    IEnumerable<ChartPoint> ISeries.FindHitPoints(Chart chart, LvcPoint pointerPosition, FindingStrategy strategy, FindPointFor findPointFor)
    {
        // Hit testing is done entirely by the wrapped series, on its own geometry and state.
        return ((ISeries)_baseType).FindHitPoints(chart, pointerPosition, strategy, findPointFor);
    }

    /// <inheritdoc cref="Series{TModel, TVisual,TLabel}.ConvertToTypedChartPoint(ChartPoint)"/>
    public ChartPoint<TModel, TVisual, TLabel> ConvertToTypedChartPoint(ChartPoint point) => _baseType.ConvertToTypedChartPoint(point);

    /// <inheritdoc cref="IInternalSeries.OnPointerEnter(ChartPoint)"/>
    void ISeries.OnPointerEnter(ChartPoint point) => ((ISeries)_baseType).OnPointerEnter(point);

    /// <inheritdoc cref="IInternalSeries.OnPointerLeft(ChartPoint)"/>
    void ISeries.OnPointerLeft(ChartPoint point) => ((ISeries)_baseType).OnPointerLeft(point);

    /// <inheritdoc cref="ChartElement.RemoveOldPaints(IChartView)"/>
    public void RemoveOldPaints(IChartView chart) => _baseType.RemoveOldPaints(chart);

    /// <inheritdoc cref="IInternalSeries.OnDataPointerDown(IChartView, IEnumerable{ChartPoint}, LvcPoint)"/>
    void ISeries.OnDataPointerDown(IChartView chart, IEnumerable<ChartPoint> points, LvcPoint pointer)
        => ((ISeries)_baseType).OnDataPointerDown(chart, points, pointer);

    /// <inheritdoc cref="AvaloniaObject.OnPropertyChanged(AvaloniaPropertyChangedEventArgs)"/>
    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        // Base handling runs first, so the inherited behaviour sees the change before it is
        // forwarded to the wrapped series.
        base.OnPropertyChanged(change);

        // Dispatch is by name alone, not by property identity. Any changed property with a
        // matching name takes that branch, including inherited ones. Unmatched names, and a null
        // name, fall through the switch and do nothing. Renaming a registered property means
        // renaming its case label too, or changes stop reaching the wrapped series.
        MapChangeToBaseType(change.Property.Name);
    }

    /// <summary>
    /// Copies the current store value of one named property onto the wrapped series. A property
    /// that is never set is never forwarded, so the wrapped series keeps its own default. That
    /// default matches the registered default taken from the static instance.
    /// </summary>
    private void MapChangeToBaseType(string? propertyName = null)
    {
        switch (propertyName)
        {
            case "MaxBarWidth":
                // GetValue on a non-styled AvaloniaProperty returns object, so value types are
                // unboxed here. The null-forgiving marks only silence the compiler and do not
                // change what is assigned.
                _baseType.MaxBarWidth = (double)GetValue(MaxBarWidthProperty)!;
                break;
            case "Padding":
                _baseType.Padding = (double)GetValue(PaddingProperty)!;
                break;
            case "Stroke":
                // A null paint in the store is assigned as null to the wrapped series, because the
                // cast does not reject it.
                _baseType.Stroke = (Paint)GetValue(StrokeProperty)!;
                break;
            case "Fill":
                _baseType.Fill = (Paint)GetValue(FillProperty)!;
                break;
            case "ScalesXAt":
                _baseType.ScalesXAt = (int)GetValue(ScalesXAtProperty)!;
                break;
            case "ScalesYAt":
                _baseType.ScalesYAt = (int)GetValue(ScalesYAtProperty)!;
                break;
            case "DataLabelsPosition":
                _baseType.DataLabelsPosition = (DataLabelsPosition)GetValue(DataLabelsPositionProperty)!;
                break;
            case "DataLabelsTranslate":
                // The nullable cast keeps null, so clearing the property also clears the offset on
                // the wrapped series.
                _baseType.DataLabelsTranslate = (LvcPoint?)GetValue(DataLabelsTranslateProperty);
                break;
            case "XToolTipLabelFormatter":
                // The store holds a formatter over the untyped chart point, and it is cast at run
                // time to the typed signature the wrapped series stores. Null clears the
                // formatter.
                _baseType.XToolTipLabelFormatter = (Func<ChartPoint<TModel, TVisual, TLabel>, string>?)GetValue(XToolTipLabelFormatterProperty);
                break;
            case "YToolTipLabelFormatter":
                _baseType.YToolTipLabelFormatter = (Func<ChartPoint<TModel, TVisual, TLabel>, string>?)GetValue(YToolTipLabelFormatterProperty);
                break;
            case "ClippingMode":
                _baseType.ClippingMode = (ClipMode)GetValue(ClippingModeProperty)!;
                break;
            case "SeriesProperties":
                _baseType.SeriesProperties = (SeriesProperties)GetValue(SeriesPropertiesProperty)!;
                break;
            case "SeriesName":
                _baseType.Name = (string?)GetValue(SeriesNameProperty);
                break;
            case "Values":
                // Values is not assigned directly. The raw store value, which may be null, is
                // handed to ValuesMap instead.
                ValuesMap(GetValue(ValuesProperty));
                break;
            case "Pivot":
                _baseType.Pivot = (double)GetValue(PivotProperty)!;
                break;
            case "Mapping":
                _baseType.Mapping = (Func<TModel, int, Coordinate>?)GetValue(MappingProperty);
                break;
            case "GeometrySvg":
                _baseType.GeometrySvg = (string?)GetValue(GeometrySvgProperty);
                break;
            case "ZIndex":
                _baseType.ZIndex = (int)GetValue(ZIndexProperty)!;
                break;
            case "DataLabelsFormatter":
                _baseType.DataLabelsFormatter = (Func<ChartPoint<TModel, TVisual, TLabel>, string>?)GetValue(DataLabelsFormatterProperty);
                break;
            case "IsHoverable":
                _baseType.IsHoverable = (bool)GetValue(IsHoverableProperty)!;
                break;
            case "IsVisibleAtLegend":
                _baseType.IsVisibleAtLegend = (bool)GetValue(IsVisibleAtLegendProperty)!;
                break;
            case "DataPadding":
                _baseType.DataPadding = (LvcPoint)GetValue(DataPaddingProperty)!;
                break;
            case "AnimationsSpeed":
                _baseType.AnimationsSpeed = (TimeSpan?)GetValue(AnimationsSpeedProperty);
                break;
            case "EasingFunction":
                _baseType.EasingFunction = (Func<float, float>?)GetValue(EasingFunctionProperty);
                break;
            case "MiniatureShapeSize":
                _baseType.MiniatureShapeSize = (double)GetValue(MiniatureShapeSizeProperty)!;
                break;
            case "MiniatureStrokeThickness":
                _baseType.MiniatureStrokeThickness = (double)GetValue(MiniatureStrokeThicknessProperty)!;
                break;
            case "ShowDataLabels":
                _baseType.ShowDataLabels = (bool)GetValue(ShowDataLabelsProperty)!;
                break;
            case "DataLabelsPaint":
                _baseType.DataLabelsPaint = (Paint)GetValue(DataLabelsPaintProperty)!;
                break;
            case "DataLabelsSize":
                _baseType.DataLabelsSize = (double)GetValue(DataLabelsSizeProperty)!;
                break;
            case "DataLabelsRotation":
                _baseType.DataLabelsRotation = (double)GetValue(DataLabelsRotationProperty)!;
                break;
            case "DataLabelsPadding":
                _baseType.DataLabelsPadding = (Padding)GetValue(DataLabelsPaddingProperty)!;
                break;
            case "DataLabelsMaxWidth":
                _baseType.DataLabelsMaxWidth = (double)GetValue(DataLabelsMaxWidthProperty)!;
                break;
            case "Tag":
                // Tag accepts any object and is passed through without a cast.
                _baseType.Tag = GetValue(TagProperty);
                break;
            case "IsVisible":
                _baseType.IsVisible = (bool)GetValue(IsVisibleProperty)!;
                break;
            case "PointMeasuredCommand":
                // Only the first change of this property subscribes. A later change, including
                // setting the command to null, leaves the one relay in place, and the relay then
                // looks up whichever command is current.
                if (_setCommands.Contains("PointMeasuredCommand")) break;
                _setCommands.Add("PointMeasuredCommand");
                // The lambda captures this instance, so the wrapped series holds a reference back
                // to the wrapper for as long as it lives.
                _baseType.PointMeasured += (point) =>
                {
                    // The null check runs on every event because the relay outlives any single
                    // command value, so a cleared command turns the event into a no-op. The raw
                    // chart point is the parameter for both CanExecute and Execute.
                    if (PointMeasuredCommand is null || !PointMeasuredCommand.CanExecute(point)) return;
                    PointMeasuredCommand.Execute(point);
                };
                break;
            case "PointCreatedCommand":
                if (_setCommands.Contains("PointCreatedCommand")) break;
                _setCommands.Add("PointCreatedCommand");
                _baseType.PointCreated += (point) =>
                {
                    if (PointCreatedCommand is null || !PointCreatedCommand.CanExecute(point)) return;
                    PointCreatedCommand.Execute(point);
                };
                break;
            case "DataPointerDownCommand":
                if (_setCommands.Contains("DataPointerDownCommand")) break;
                _setCommands.Add("DataPointerDownCommand");
                _baseType.DataPointerDown += (chart, points) =>
                {
                    // The sender and argument are wrapped once, before the checks, so CanExecute
                    // and Execute receive the same parameter object.
                    var parameter = CommandParameters.Create(chart, points);
                    if (DataPointerDownCommand is null || !DataPointerDownCommand.CanExecute(parameter)) return;
                    DataPointerDownCommand.Execute(parameter);
                };
                break;
            case "ChartPointPointerHoverCommand":
                if (_setCommands.Contains("ChartPointPointerHoverCommand")) break;
                _setCommands.Add("ChartPointPointerHoverCommand");
                _baseType.ChartPointPointerHover += (chart, point) =>
                {
                    var parameter = CommandParameters.Create(chart, point);
                    if (ChartPointPointerHoverCommand is null || !ChartPointPointerHoverCommand.CanExecute(parameter)) return;
                    ChartPointPointerHoverCommand.Execute(parameter);
                };
                break;
            case "ChartPointPointerHoverLostCommand":
                if (_setCommands.Contains("ChartPointPointerHoverLostCommand")) break;
                _setCommands.Add("ChartPointPointerHoverLostCommand");
                _baseType.ChartPointPointerHoverLost += (chart, point) =>
                {
                    var parameter = CommandParameters.Create(chart, point);
                    if (ChartPointPointerHoverLostCommand is null || !ChartPointPointerHoverLostCommand.CanExecute(parameter)) return;
                    ChartPointPointerHoverLostCommand.Execute(parameter);
                };
                break;
            case "ChartPointPointerDownCommand":
                if (_setCommands.Contains("ChartPointPointerDownCommand")) break;
                _setCommands.Add("ChartPointPointerDownCommand");
                _baseType.ChartPointPointerDown += (chart, point) =>
                {
                    var parameter = CommandParameters.Create(chart, point);
                    if (ChartPointPointerDownCommand is null || !ChartPointPointerDownCommand.CanExecute(parameter)) return;
                    ChartPointPointerDownCommand.Execute(parameter);
                };
                break;
            case "PropertyChangedCommand":
                if (_setCommands.Contains("PropertyChangedCommand")) break;
                _setCommands.Add("PropertyChangedCommand");
                _baseType.PropertyChanged += (o, e) =>
                {
                    // Here the pair is the wrapped series' sender and the property-change
                    // arguments, not chart points.
                    var parameter = CommandParameters.Create(o, e);
                    if (PropertyChangedCommand is null || !PropertyChangedCommand.CanExecute(parameter)) return;
                    PropertyChangedCommand.Execute(parameter);
                };
                break;
        }
    }
}
