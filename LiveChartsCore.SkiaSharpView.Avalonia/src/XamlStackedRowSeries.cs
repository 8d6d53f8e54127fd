/*
 * Exposes a stacked row series to Avalonia XAML by wrapping one StackedRowSeries instance and
 * mirroring its settable members as Avalonia properties. Each public setter calls SetValue.
 * Avalonia then raises OnPropertyChanged, which passes the property name to MapChangeToBaseType,
 * and that method reads the stored value back and assigns it to the wrapped series. Public getters
 * read the wrapped series rather than the Avalonia value store, so a new value shows through a
 * getter only after that round trip has run. Events, methods and explicit interface members
 * forward straight to the wrapped series, while each command property attaches one forwarding
 * handler to the matching wrapped event the first time it is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Input;
using Avalonia;
using Avalonia.Markup.Xaml;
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

namespace LiveChartsCore.SkiaSharpView.Avalonia;

/// <summary>
/// Defines the XAML wrapper of a stacked row series.
/// </summary>
[XamlClass(typeof(StackedRowSeries<,,>),
    TVisual = typeof(RoundedRectangleGeometry))]
public class XamlStackedRowSeries<TModel, TVisual, TLabel>
    : XamlSeries, IBarSeries, ICartesianSeries, ISeries, IChartElement, System.ComponentModel.INotifyPropertyChanged,
        IStrokedAndFilled, IErrorSeries, IInternalSeries, IXamlWrapper<StackedRowSeries<TModel, TVisual, TLabel>>
    where TVisual : BoundedDrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
{
    /// <summary>
    /// Because it is a static field of a generic class, one instance is built for each closed
    /// generic type. It only supplies the default value of every property registration below, so an
    /// unset Avalonia property reports what a freshly constructed series holds.
    /// </summary>
    private static readonly StackedRowSeries<TModel, TVisual, TLabel> _defaultStackedRowSeries = new();
    /// <summary>
    /// The series that does the real work. Charts reach it through WrappedSeries, the interface
    /// members and WrappedObject, and every mapped property change is written to it. It is also
    /// created with new(), so it starts with the same values as the registration defaults and needs
    /// no change notification to match them at construction.
    /// </summary>
    private readonly StackedRowSeries<TModel, TVisual, TLabel> _baseType = new();
    /// <summary>
    /// Names of the command properties whose forwarding handler is already attached, checked in
    /// MapChangeToBaseType. Without it, setting a command a second time, or to null and back, would
    /// subscribe another handler and run the command once more per event.
    /// </summary>
    private HashSet<string> _setCommands = [];

    /// <summary>
    /// Defines the stack group property.
    /// </summary>
    public static readonly AvaloniaProperty<int> StackGroupProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, int>(nameof(StackGroup), _defaultStackedRowSeries.StackGroup);

    /// <summary>
    /// Defines the padding property.
    /// </summary>
    public static readonly AvaloniaProperty<double> PaddingProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, double>(nameof(Padding), _defaultStackedRowSeries.Padding);

    /// <summary>
    /// Defines the max bar width property.
    /// </summary>
    public static readonly AvaloniaProperty<double> MaxBarWidthProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, double>(nameof(MaxBarWidth), _defaultStackedRowSeries.MaxBarWidth);

    /// <summary>
    /// Defines the ignores behind/before position property.
    /// </summary>
    public static readonly AvaloniaProperty<bool> IgnoresBarPositionProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, bool>(nameof(IgnoresBarPosition), _defaultStackedRowSeries.IgnoresBarPosition);

    /// <summary>
    /// Defines the x radius property.
    /// </summary>
    public static readonly AvaloniaProperty<double> RxProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, double>(nameof(Rx), _defaultStackedRowSeries.Rx);

    /// <summary>
    /// Defines the y radius property.
    /// </summary>
    public static readonly AvaloniaProperty<double> RyProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, double>(nameof(Ry), _defaultStackedRowSeries.Ry);

    /// <summary>
    /// Defines the show error property.
    /// </summary>
    public static readonly AvaloniaProperty<bool> ShowErrorProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, bool>(nameof(ShowError), _defaultStackedRowSeries.ShowError);

    /// <summary>
    /// Defines the error paint property.
    /// </summary>
    public static readonly AvaloniaProperty<Paint> ErrorPaintProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, Paint>(nameof(ErrorPaint), _defaultStackedRowSeries.ErrorPaint);

    /// <summary>
    /// Defines the stroke property.
    /// </summary>
    public static readonly AvaloniaProperty<Paint?> StrokeProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, Paint?>(nameof(Stroke), _defaultStackedRowSeries.Stroke);

    /// <summary>
    /// Defines the fill property.
    /// </summary>
    public static readonly AvaloniaProperty<Paint?> FillProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, Paint?>(nameof(Fill), _defaultStackedRowSeries.Fill);

    /// <summary>
    /// Defines the scales x at property.
    /// </summary>
    public static readonly AvaloniaProperty<int> ScalesXAtProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, int>(nameof(ScalesXAt), _defaultStackedRowSeries.ScalesXAt);

    /// <summary>
    /// Defines the scales y at property.
    /// </summary>
    public static readonly AvaloniaProperty<int> ScalesYAtProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, int>(nameof(ScalesYAt), _defaultStackedRowSeries.ScalesYAt);

    /// <summary>
    /// Defines the data labels position property.
    /// </summary>
    public static readonly AvaloniaProperty<DataLabelsPosition> DataLabelsPositionProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, DataLabelsPosition>(nameof(DataLabelsPosition), _defaultStackedRowSeries.DataLabelsPosition);

    /// <summary>
    /// Defines the DataLabels translates property.
    /// </summary>
    public static readonly AvaloniaProperty<LvcPoint?> DataLabelsTranslateProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, LvcPoint?>(nameof(DataLabelsTranslate), _defaultStackedRowSeries.DataLabelsTranslate);

    /// <summary>
    /// Defines the tooltip label formatter property.
    /// </summary>
    public static readonly AvaloniaProperty<Func<ChartPoint, string?>?> XToolTipLabelFormatterProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, Func<ChartPoint, string?>?>(nameof(XToolTipLabelFormatter), (Func<ChartPoint, string?>?)_defaultStackedRowSeries.XToolTipLabelFormatter);

    /// <summary>
    /// Defines the tooltip label formatter property.
    /// </summary>
    public static readonly AvaloniaProperty<Func<ChartPoint, string?>?> YToolTipLabelFormatterProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, Func<ChartPoint, string?>?>(nameof(YToolTipLabelFormatter), (Func<ChartPoint, string?>?)_defaultStackedRowSeries.YToolTipLabelFormatter);

    /// <summary>
    /// Defines the clipping mode property.
    /// </summary>
    public static readonly AvaloniaProperty<ClipMode> ClippingModeProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, ClipMode>(nameof(ClippingMode), _defaultStackedRowSeries.ClippingMode);

    /// <summary>
    /// Defines the properties property.
    /// </summary>
    public static readonly AvaloniaProperty<SeriesProperties> SeriesPropertiesProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, SeriesProperties>(nameof(SeriesProperties), _defaultStackedRowSeries.SeriesProperties);

    /// <summary>
    /// Defines the name property.
    /// </summary>
    public static readonly AvaloniaProperty<string?> SeriesNameProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, string?>(nameof(SeriesName), _defaultStackedRowSeries.Name);

    /// <summary>
    /// Defines the values property.
    /// </summary>
    public static readonly AvaloniaProperty<object?> ValuesProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, object?>(nameof(Values), _defaultStackedRowSeries.Values);

    /// <summary>
    /// Defines the pivot property.
    /// </summary>
    public static readonly AvaloniaProperty<double> PivotProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, double>(nameof(Pivot), _defaultStackedRowSeries.Pivot);

    /// <summary>
    /// Defines the mapping property.
    /// </summary>
    public static readonly AvaloniaProperty<Func<TModel, int, Coordinate>?> MappingProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, Func<TModel, int, Coordinate>?>(nameof(Mapping), _defaultStackedRowSeries.Mapping);

    /// <summary>
    /// Defines the GeometrySvg property.
    /// </summary>
    public static readonly AvaloniaProperty<string?> GeometrySvgProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, string?>(nameof(GeometrySvg), _defaultStackedRowSeries.GeometrySvg);

    /// <summary>
    /// Defines the ZIndex property.
    /// </summary>
    public static readonly AvaloniaProperty<int> ZIndexProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, int>(nameof(ZIndex), _defaultStackedRowSeries.ZIndex);

    /// <summary>
    /// Defines the DataLabelsFormatter property.
    /// </summary>
    public static readonly AvaloniaProperty<Func<ChartPoint, string?>?> DataLabelsFormatterProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, Func<ChartPoint, string?>?>(nameof(DataLabelsFormatter), (Func<ChartPoint, string?>?)_defaultStackedRowSeries.DataLabelsFormatter);

    /// <summary>
    /// Defines the IsHoverable property.
    /// </summary>
    public static readonly AvaloniaProperty<bool> IsHoverableProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, bool>(nameof(IsHoverable), _defaultStackedRowSeries.IsHoverable);

    /// <summary>
    /// Defines the IsVisibleAtLegend property.
    /// </summary>
    public static readonly AvaloniaProperty<bool> IsVisibleAtLegendProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, bool>(nameof(IsVisibleAtLegend), _defaultStackedRowSeries.IsVisibleAtLegend);

    /// <summary>
    /// Defines the <see cref="DataPadding"/> property.
    /// </summary>
    public static readonly AvaloniaProperty<LvcPoint> DataPaddingProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, LvcPoint>(nameof(DataPadding), _defaultStackedRowSeries.DataPadding);

    /// <summary>
    /// Defines the <see cref="AnimationsSpeed"/> property.
    /// </summary>
    public static readonly AvaloniaProperty<TimeSpan?> AnimationsSpeedProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, TimeSpan?>(nameof(AnimationsSpeed), _defaultStackedRowSeries.AnimationsSpeed);

    /// <summary>
    /// Defines the <see cref="EasingFunction"/> property.
    /// </summary>
    public static readonly AvaloniaProperty<Func<float, float>?> EasingFunctionProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, Func<float, float>?>(nameof(EasingFunction), _defaultStackedRowSeries.EasingFunction);

    /// <summary>
    /// Defines the <see cref="MiniatureShapeSize"/> property.
    /// </summary>
    public static readonly AvaloniaProperty<double> MiniatureShapeSizeProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, double>(nameof(MiniatureShapeSize), _defaultStackedRowSeries.MiniatureShapeSize);

    /// <summary>
    /// Defines the <see cref="MiniatureStrokeThickness"/> property.
    /// </summary>
    public static readonly AvaloniaProperty<double> MiniatureStrokeThicknessProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, double>(nameof(MiniatureStrokeThickness), _defaultStackedRowSeries.MiniatureStrokeThickness);

    /// <summary>
    /// Defines the <see cref="ShowDataLabels"/> property.
    /// </summary>
    public static readonly AvaloniaProperty<bool> ShowDataLabelsProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, bool>(nameof(ShowDataLabels), _defaultStackedRowSeries.ShowDataLabels);

    /// <summary>
    /// Defines the <see cref="DataLabelsPaint"/> property.
    /// </summary>
    public static readonly AvaloniaProperty<Paint> DataLabelsPaintProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, Paint>(nameof(DataLabelsPaint), _defaultStackedRowSeries.DataLabelsPaint);

    /// <summary>
    /// Defines the <see cref="DataLabelsSize"/> property.
    /// </summary>
    public static readonly AvaloniaProperty<double> DataLabelsSizeProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, double>(nameof(DataLabelsSize), _defaultStackedRowSeries.DataLabelsSize);

    /// <summary>
    /// Defines the <see cref="DataLabelsRotation"/> property.
    /// </summary>
    public static readonly AvaloniaProperty<double> DataLabelsRotationProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, double>(nameof(DataLabelsRotation), _defaultStackedRowSeries.DataLabelsRotation);

    /// <summary>
    /// Defines the <see cref="DataLabelsPadding"/> property.
    /// </summary>
    public static readonly AvaloniaProperty<Padding> DataLabelsPaddingProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, Padding>(nameof(DataLabelsPadding), _defaultStackedRowSeries.DataLabelsPadding);

    /// <summary>
    /// Defines the <see cref="DataLabelsMaxWidth"/> property.
    /// </summary>
    public static readonly AvaloniaProperty<double> DataLabelsMaxWidthProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, double>(nameof(DataLabelsMaxWidth), _defaultStackedRowSeries.DataLabelsMaxWidth);

    /// <summary>
    /// Defines the <see cref="Tag"/> property.
    /// </summary>
    public static readonly AvaloniaProperty<object?> TagProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, object?>(nameof(Tag), _defaultStackedRowSeries.Tag);

    /// <summary>
    /// Defines the <see cref="IsVisible"/> property.
    /// </summary>
    public static readonly AvaloniaProperty<bool> IsVisibleProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, bool>(nameof(IsVisible), _defaultStackedRowSeries.IsVisible);

    /// <summary>
    /// Setting the name through ISeries assigns the inherited Name member, not SeriesName, so it
    /// does not pass through SeriesNameProperty or the mapping switch.
    /// </summary>
    string ISeries.Name { set => Name = value; }
    /// <summary>
    /// The cast to ICartesianSeries uses the wrapped series' untyped ChartPoint formatter. Writes
    /// made here skip XToolTipLabelFormatterProperty, so GetValue on that property can afterwards
    /// differ from what the wrapped series uses.
    /// </summary>
    Func<ChartPoint, string?>? ICartesianSeries.XToolTipLabelFormatter { get => ((ICartesianSeries)_baseType).XToolTipLabelFormatter; set => ((ICartesianSeries)_baseType).XToolTipLabelFormatter = value; }
    Func<ChartPoint, string?>? ICartesianSeries.YToolTipLabelFormatter { get => ((ICartesianSeries)_baseType).YToolTipLabelFormatter; set => ((ICartesianSeries)_baseType).YToolTipLabelFormatter = value; }
    /// <summary>
    /// Writes the wrapped series directly, whereas the public SeriesProperties setter goes through
    /// SeriesPropertiesProperty and the mapping switch.
    /// </summary>
    SeriesProperties IInternalSeries.SeriesProperties { get => ((IInternalSeries)_baseType).SeriesProperties; set => ((IInternalSeries)_baseType).SeriesProperties = value; }
    /// <summary>
    /// Charts enumerate data through this IEnumerable view of the wrapped series. Setting it here
    /// bypasses both ValuesProperty and ValuesMap, which the public Values setter reaches through
    /// the mapping switch.
    /// </summary>
    IEnumerable ISeries.Values { get => ((ISeries)_baseType).Values; set => ((ISeries)_baseType).Values = value; }
    /// <summary>
    /// The id is kept only on the wrapped series, so an id assigned through ISeries is the one the
    /// wrapped series reports back.
    /// </summary>
    int ISeries.SeriesId { get => ((ISeries)_baseType).SeriesId; set => ((ISeries)_baseType).SeriesId = value; }
    /// <summary>
    /// Read-only and forwarded, so the wrapped series alone decides whether a closest-point search
    /// is needed on pointer down.
    /// </summary>
    bool ISeries.RequiresFindClosestOnPointerDown => ((ISeries)_baseType).RequiresFindClosestOnPointerDown;
    /// <summary>
    /// Like the tooltip formatters, this untyped setter writes the wrapped series directly and
    /// leaves DataLabelsFormatterProperty unchanged.
    /// </summary>
    Func<ChartPoint, string?>? ISeries.DataLabelsFormatter { get => ((ISeries)_baseType).DataLabelsFormatter; set => ((ISeries)_baseType).DataLabelsFormatter = value; }
    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.DataFactory" />
    public DataFactory<TModel> DataFactory => _baseType.DataFactory;
    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.VisualStates" />
    public VisualStatesDictionary VisualStates => _baseType.VisualStates;
    /// <summary>
    /// Element lookups that go through IChartElement are pointed at the wrapped series rather than
    /// at this wrapper.
    /// </summary>
    ChartElement IChartElement.ChartElementSource => ((IChartElement)_baseType).ChartElementSource;
    /// <summary>
    /// Returns the wrapped instance itself, the same object every mapped property and forwarded
    /// member works on.
    /// </summary>
    StackedRowSeries<TModel, TVisual, TLabel> IXamlWrapper<StackedRowSeries<TModel, TVisual, TLabel>>.WrappedObject => _baseType;
    /// <summary>
    /// Lets the XamlSeries base class reach the wrapped series without knowing its generic type
    /// arguments.
    /// </summary>
    protected override ISeries WrappedSeries => _baseType;

    /// <summary>
    /// Every property from here to IsVisible follows one pattern. The getter reads the wrapped
    /// series, and the setter calls SetValue, so the assignment reaches the wrapped series only
    /// through OnPropertyChanged and MapChangeToBaseType. A value that comes from a binding or a
    /// style takes the same route, because the mapping runs on the change notification, not in the
    /// setter.
    /// </summary>
    public int StackGroup { get => _baseType.StackGroup; set => SetValue(StackGroupProperty, value); }
    /// <summary>
    /// Avalonia raises no change when the value set equals the one it already stores. So setting
    /// that same value again does not overwrite a different value that reached the wrapped series
    /// another way, such as through an explicit interface setter.
    /// </summary>
    public double Padding { get => _baseType.Padding; set => SetValue(PaddingProperty, value); }
    public double MaxBarWidth { get => _baseType.MaxBarWidth; set => SetValue(MaxBarWidthProperty, value); }
    public bool IgnoresBarPosition { get => _baseType.IgnoresBarPosition; set => SetValue(IgnoresBarPositionProperty, value); }
    /// <summary>
    /// Rx and Ry reach the wrapped series unchanged. This wrapper enforces no range, so any double,
    /// including a negative one, is passed on.
    /// </summary>
    public double Rx { get => _baseType.Rx; set => SetValue(RxProperty, value); }
    public double Ry { get => _baseType.Ry; set => SetValue(RyProperty, value); }
    public bool ShowError { get => _baseType.ShowError; set => SetValue(ShowErrorProperty, value); }
    public Paint ErrorPaint { get => _baseType.ErrorPaint; set => SetValue(ErrorPaintProperty, value); }
    public Paint? Stroke { get => _baseType.Stroke; set => SetValue(StrokeProperty, value); }
    public Paint? Fill { get => _baseType.Fill; set => SetValue(FillProperty, value); }
    /// <summary>
    /// Passed on without any range check here. Whether the value matches something in the chart is
    /// left to the wrapped series and the chart.
    /// </summary>
    public int ScalesXAt { get => _baseType.ScalesXAt; set => SetValue(ScalesXAtProperty, value); }
    public int ScalesYAt { get => _baseType.ScalesYAt; set => SetValue(ScalesYAtProperty, value); }
    public DataLabelsPosition DataLabelsPosition { get => _baseType.DataLabelsPosition; set => SetValue(DataLabelsPositionProperty, value); }
    public LvcPoint? DataLabelsTranslate { get => _baseType.DataLabelsTranslate; set => SetValue(DataLabelsTranslateProperty, value); }
    /// <summary>
    /// The getter casts the wrapped series' formatter to the untyped ChartPoint signature. The
    /// setter stores the untyped delegate, which MapChangeToBaseType later casts to the typed
    /// signature the wrapped series accepts.
    /// </summary>
    public Func<ChartPoint, string?>? XToolTipLabelFormatter { get => (Func<ChartPoint, string?>?)_baseType.XToolTipLabelFormatter; set => SetValue(XToolTipLabelFormatterProperty, value); }
    public Func<ChartPoint, string?>? YToolTipLabelFormatter { get => (Func<ChartPoint, string?>?)_baseType.YToolTipLabelFormatter; set => SetValue(YToolTipLabelFormatterProperty, value); }
    public ClipMode ClippingMode { get => _baseType.ClippingMode; set => SetValue(ClippingModeProperty, value); }
    public SeriesProperties SeriesProperties { get => _baseType.SeriesProperties; set => SetValue(SeriesPropertiesProperty, value); }
    /// <summary>
    /// Named SeriesName here but mirrored to the wrapped series' Name. The registration default is
    /// also taken from Name.
    /// </summary>
    public string? SeriesName { get => _baseType.Name; set => SetValue(SeriesNameProperty, value); }
    /// <summary>
    /// Typed object so XAML can assign any value. The getter returns the wrapped series' Values,
    /// which is set through ValuesMap rather than by a plain assignment.
    /// </summary>
    public object? Values { get => _baseType.Values; set => SetValue(ValuesProperty, value); }
    public double Pivot { get => _baseType.Pivot; set => SetValue(PivotProperty, value); }
    public Func<TModel, int, Coordinate>? Mapping { get => _baseType.Mapping; set => SetValue(MappingProperty, value); }
    public string? GeometrySvg { get => _baseType.GeometrySvg; set => SetValue(GeometrySvgProperty, value); }
    public int ZIndex { get => _baseType.ZIndex; set => SetValue(ZIndexProperty, value); }
    public Func<ChartPoint, string?>? DataLabelsFormatter { get => (Func<ChartPoint, string?>?)_baseType.DataLabelsFormatter; set => SetValue(DataLabelsFormatterProperty, value); }
    public bool IsHoverable { get => _baseType.IsHoverable; set => SetValue(IsHoverableProperty, value); }
    public bool IsVisibleAtLegend { get => _baseType.IsVisibleAtLegend; set => SetValue(IsVisibleAtLegendProperty, value); }
    public LvcPoint DataPadding { get => _baseType.DataPadding; set => SetValue(DataPaddingProperty, value); }
    /// <summary>
    /// Nullable, so null is stored and passed through to the wrapped series as is.
    /// </summary>
    public TimeSpan? AnimationsSpeed { get => _baseType.AnimationsSpeed; set => SetValue(AnimationsSpeedProperty, value); }
    public Func<float, float>? EasingFunction { get => _baseType.EasingFunction; set => SetValue(EasingFunctionProperty, value); }
    public double MiniatureShapeSize { get => _baseType.MiniatureShapeSize; set => SetValue(MiniatureShapeSizeProperty, value); }
    public double MiniatureStrokeThickness { get => _baseType.MiniatureStrokeThickness; set => SetValue(MiniatureStrokeThicknessProperty, value); }
    public bool ShowDataLabels { get => _baseType.ShowDataLabels; set => SetValue(ShowDataLabelsProperty, value); }
    public Paint DataLabelsPaint { get => _baseType.DataLabelsPaint; set => SetValue(DataLabelsPaintProperty, value); }
    public double DataLabelsSize { get => _baseType.DataLabelsSize; set => SetValue(DataLabelsSizeProperty, value); }
    public double DataLabelsRotation { get => _baseType.DataLabelsRotation; set => SetValue(DataLabelsRotationProperty, value); }
    public Padding DataLabelsPadding { get => _baseType.DataLabelsPadding; set => SetValue(DataLabelsPaddingProperty, value); }
    public double DataLabelsMaxWidth { get => _baseType.DataLabelsMaxWidth; set => SetValue(DataLabelsMaxWidthProperty, value); }
    /// <summary>
    /// Tag is copied without any cast, so any object, including null, is kept as given.
    /// </summary>
    public object? Tag { get => _baseType.Tag; set => SetValue(TagProperty, value); }
    public bool IsVisible { get => _baseType.IsVisible; set => SetValue(IsVisibleProperty, value); }

    /// <summary>
    /// This wrapper keeps no handler list of its own. Handlers are attached to the wrapped series'
    /// PointMeasured, so that series raises them with its typed points, and removing one must also
    /// go through the wrapped event.
    /// </summary>
    public event Action<ChartPoint<TModel, TVisual, TLabel>> PointMeasured
    {
        add => _baseType.PointMeasured += value;
        remove => _baseType.PointMeasured -= value;
    }
    /// <summary>
    /// Unlike the mirrored properties, the getter reads the Avalonia value store, because the
    /// wrapped series has no command member. Setting it attaches a forwarding handler once, through
    /// MapChangeToBaseType.
    /// </summary>
    public ICommand? PointMeasuredCommand { get => (ICommand?)GetValue(PointMeasuredCommandProperty); set => SetValue(PointMeasuredCommandProperty, value); }
    /// <summary>
    /// Defines the PointMeasuredCommand property.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> PointMeasuredCommandProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, ICommand?>(nameof(PointMeasuredCommand), null);

    /// <summary>
    /// Forwards the same way as PointMeasured: handlers live on the wrapped series' PointCreated.
    /// </summary>
    public event Action<ChartPoint<TModel, TVisual, TLabel>> PointCreated
    {
        add => _baseType.PointCreated += value;
        remove => _baseType.PointCreated -= value;
    }
    /// <summary>
    /// Read from the Avalonia store like the other commands. Its handler passes the typed point
    /// itself as the command parameter.
    /// </summary>
    public ICommand? PointCreatedCommand { get => (ICommand?)GetValue(PointCreatedCommandProperty); set => SetValue(PointCreatedCommandProperty, value); }
    /// <summary>
    /// Defines the PointCreatedCommand property.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> PointCreatedCommandProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, ICommand?>(nameof(PointCreatedCommand), null);
    /// <summary>
    /// This event delivers the chart together with a set of points, so its command receives one
    /// parameter object built from both rather than a single point.
    /// </summary>
    public event ChartPointsHandler<TModel, TVisual, TLabel> DataPointerDown
    {
        add => _baseType.DataPointerDown += value;
        remove => _baseType.DataPointerDown -= value;
    }
    public ICommand? DataPointerDownCommand { get => (ICommand?)GetValue(DataPointerDownCommandProperty); set => SetValue(DataPointerDownCommandProperty, value); }
    /// <summary>
    /// Defines the DataPointerDownCommand property.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> DataPointerDownCommandProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, ICommand?>(nameof(DataPointerDownCommand), null);
    /// <summary>
    /// The three per-point pointer events from here on forward in the same way. Their commands
    /// receive a parameter object built from the chart and one point.
    /// </summary>
    public event ChartPointHandler<TModel, TVisual, TLabel> ChartPointPointerHover
    {
        add => _baseType.ChartPointPointerHover += value;
        remove => _baseType.ChartPointPointerHover -= value;
    }
    public ICommand? ChartPointPointerHoverCommand { get => (ICommand?)GetValue(ChartPointPointerHoverCommandProperty); set => SetValue(ChartPointPointerHoverCommandProperty, value); }
    /// <summary>
    /// Defines the ChartPointPointerHoverCommand property.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> ChartPointPointerHoverCommandProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, ICommand?>(nameof(ChartPointPointerHoverCommand), null);
    public event ChartPointHandler<TModel, TVisual, TLabel> ChartPointPointerHoverLost
    {
        add => _baseType.ChartPointPointerHoverLost += value;
        remove => _baseType.ChartPointPointerHoverLost -= value;
    }
    public ICommand? ChartPointPointerHoverLostCommand { get => (ICommand?)GetValue(ChartPointPointerHoverLostCommandProperty); set => SetValue(ChartPointPointerHoverLostCommandProperty, value); }
    /// <summary>
    /// Defines the ChartPointPointerHoverLostCommand property.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> ChartPointPointerHoverLostCommandProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, ICommand?>(nameof(ChartPointPointerHoverLostCommand), null);
    public event ChartPointHandler<TModel, TVisual, TLabel> ChartPointPointerDown
    {
        add => _baseType.ChartPointPointerDown += value;
        remove => _baseType.ChartPointPointerDown -= value;
    }
    public ICommand? ChartPointPointerDownCommand { get => (ICommand?)GetValue(ChartPointPointerDownCommandProperty); set => SetValue(ChartPointPointerDownCommandProperty, value); }
    /// <summary>
    /// Defines the ChartPointPointerDownCommand property.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> ChartPointPointerDownCommandProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, ICommand?>(nameof(ChartPointPointerDownCommand), null);

    /// <summary>
    /// INotifyPropertyChanged is met by forwarding, so subscribers hear the wrapped series'
    /// notifications, with whatever sender that series passes. Avalonia property notifications on
    /// this wrapper are a separate mechanism.
    /// </summary>
    public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged
    {
        add => _baseType.PropertyChanged += value;
        remove => _baseType.PropertyChanged -= value;
    }
    /// <summary>
    /// Read from the Avalonia store. Its handler hooks the wrapped series' PropertyChanged, not
    /// Avalonia's notifications.
    /// </summary>
    public ICommand? PropertyChangedCommand { get => (ICommand?)GetValue(PropertyChangedCommandProperty); set => SetValue(PropertyChangedCommandProperty, value); }
    /// <summary>
    /// Defines the PropertyChangedCommand property.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> PropertyChangedCommandProperty =
        AvaloniaProperty.Register<XamlStackedRowSeries<TModel, TVisual, TLabel>, ICommand?>(nameof(PropertyChangedCommand), null);


    /// <inheritdoc cref="CoreStackedRowSeries{TModel, TVisual, TLabel, TErrorGeometry}.GetStackGroup"/>
    public int GetStackGroup() => _baseType.GetStackGroup();
    /// <inheritdoc cref="ChartElement.Invalidate(Chart)"/>
    public void Invalidate(Chart chart) => _baseType.Invalidate(chart);
    /// <inheritdoc cref="CartesianSeries{TModel, TVisual, TLabel}.GetBounds(Chart, ICartesianAxis, ICartesianAxis)"/>
    public SeriesBounds GetBounds(Chart chart, ICartesianAxis secondaryAxis, ICartesianAxis primaryAxis) => _baseType.GetBounds(chart, secondaryAxis, primaryAxis);
    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.GetMiniatureGeometry(ChartPoint)"/>
    public IDrawnElement GetMiniatureGeometry(ChartPoint point) => _baseType.GetMiniatureGeometry(point);
    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.GetPrimaryToolTipText(ChartPoint)"/>
    public string GetPrimaryToolTipText(ChartPoint point) => _baseType.GetPrimaryToolTipText(point);
    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.GetSecondaryToolTipText(ChartPoint)"/>
    public string GetSecondaryToolTipText(ChartPoint point) => _baseType.GetSecondaryToolTipText(point);
    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.SoftDeleteOrDispose(IChartView)"/>
    public void SoftDeleteOrDispose(IChartView chart) => _baseType.SoftDeleteOrDispose(chart);
    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.RestartAnimations"/>
    public void RestartAnimations() => _baseType.RestartAnimations();
    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.GetDataLabelText(ChartPoint)"/>
    public string GetDataLabelText(ChartPoint point) => _baseType.GetDataLabelText(point);
    /// <inheritdoc cref="ChartElement.RemoveFromUI(Chart)"/>
    public void RemoveFromUI(Chart chart) => _baseType.RemoveFromUI(chart);
    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ConvertToTypedChartPoint(ChartPoint)"/>
    public ChartPoint<TModel, TVisual, TLabel> ConvertToTypedChartPoint(ChartPoint point) => _baseType.ConvertToTypedChartPoint(point);
    /// <inheritdoc cref="ChartElement.RemoveOldPaints(IChartView)"/>
    public void RemoveOldPaints(IChartView chart) => _baseType.RemoveOldPaints(chart);

    /// <summary>
    /// Fetch and the hit test below forward through the ISeries cast, so the chart works with the
    /// points of the wrapped series.
    /// </summary>
    IEnumerable<ChartPoint> ISeries.Fetch(Chart chart) => ((ISeries)_baseType).Fetch(chart);
    /// <summary>
    /// The pointer position, search strategy and FindPointFor value pass through unchanged.
    /// </summary>
    IEnumerable<ChartPoint> ISeries.FindHitPoints(Chart chart, LvcPoint pointerPosition, FindingStrategy strategy, FindPointFor findPointFor)
        => ((ISeries)_baseType).FindHitPoints(chart, pointerPosition, strategy, findPointFor);
    /// <summary>
    /// Pointer enter and leave go to the wrapped series, which owns the hover events that this
    /// wrapper's handlers and commands subscribe to.
    /// </summary>
    void ISeries.OnPointerEnter(ChartPoint point) => ((ISeries)_baseType).OnPointerEnter(point);
    void ISeries.OnPointerLeft(ChartPoint point) => ((ISeries)_baseType).OnPointerLeft(point);
    /// <summary>
    /// Pointer down on data reaches the wrapped series, which owns DataPointerDown, the event
    /// DataPointerDownCommand is wired to.
    /// </summary>
    void ISeries.OnDataPointerDown(IChartView chart, IEnumerable<ChartPoint> points, LvcPoint pointer)
        => ((ISeries)_baseType).OnDataPointerDown(chart, points, pointer);

    /// <summary>
    /// Avalonia calls this after any property of this object changes, whether the change came from
    /// a setter, a binding or a style. It is the only place the mirrored values are pushed to the
    /// wrapped series.
    /// </summary>
    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        // Calling the base first keeps the inherited change handling in place before the wrapped
        // series is updated.
        base.OnPropertyChanged(change);

        // Only the name is passed on, and the value is read back with GetValue, which returns the
        // current effective value. Names that match no case fall through the switch and change
        // nothing on the wrapped series.
        MapChangeToBaseType(change.Property.Name);
    }

    /// <summary>
    /// Cases match on the registered name, which every registration takes from nameof of the public
    /// property, so the label and the registration stay in step. For example, SetValue(RxProperty,
    /// 4.0) raises a change named Rx; this switch reads 4.0 back and assigns _baseType.Rx, after
    /// which the Rx getter returns 4.0. A null name, the default, matches no case and does nothing.
    /// </summary>
    private void MapChangeToBaseType(string? propertyName = default)
    {
        switch (propertyName)
        {
            // Each case casts the stored value back to the type its property was registered with
            // before assigning it.
            case nameof(StackGroup):
                _baseType.StackGroup = (int)GetValue(StackGroupProperty);
                break;
            case nameof(Padding):
                _baseType.Padding = (double)GetValue(PaddingProperty);
                break;
            case nameof(MaxBarWidth):
                _baseType.MaxBarWidth = (double)GetValue(MaxBarWidthProperty);
                break;
            case nameof(IgnoresBarPosition):
                _baseType.IgnoresBarPosition = (bool)GetValue(IgnoresBarPositionProperty);
                break;
            case nameof(Rx):
                _baseType.Rx = (double)GetValue(RxProperty);
                break;
            case nameof(Ry):
                _baseType.Ry = (double)GetValue(RyProperty);
                break;
            case nameof(ShowError):
                _baseType.ShowError = (bool)GetValue(ShowErrorProperty);
                break;
            case nameof(ErrorPaint):
                _baseType.ErrorPaint = (Paint)GetValue(ErrorPaintProperty);
                break;
            case nameof(Stroke):
                // Stroke and Fill are nullable, so clearing them stores null and the nullable cast
                // passes that null through to the wrapped series.
                _baseType.Stroke = (Paint?)GetValue(StrokeProperty);
                break;
            case nameof(Fill):
                _baseType.Fill = (Paint?)GetValue(FillProperty);
                break;
            case nameof(ScalesXAt):
                _baseType.ScalesXAt = (int)GetValue(ScalesXAtProperty);
                break;
            case nameof(ScalesYAt):
                _baseType.ScalesYAt = (int)GetValue(ScalesYAtProperty);
                break;
            case nameof(DataLabelsPosition):
                _baseType.DataLabelsPosition = (DataLabelsPosition)GetValue(DataLabelsPositionProperty);
                break;
            case nameof(DataLabelsTranslate):
                _baseType.DataLabelsTranslate = (LvcPoint?)GetValue(DataLabelsTranslateProperty);
                break;
            case nameof(XToolTipLabelFormatter):
                // The untyped delegate stored by Avalonia is cast to the typed-point signature
                // before being handed to the wrapped series. A null value passes through the
                // nullable cast unchanged.
                _baseType.XToolTipLabelFormatter = (Func<ChartPoint<TModel, TVisual, TLabel>, string>?) GetValue(XToolTipLabelFormatterProperty);
                break;
            case nameof(YToolTipLabelFormatter):
                _baseType.YToolTipLabelFormatter = (Func<ChartPoint<TModel, TVisual, TLabel>, string>?) GetValue(YToolTipLabelFormatterProperty);
                break;
            case nameof(ClippingMode):
                _baseType.ClippingMode = (ClipMode)GetValue(ClippingModeProperty);
                break;
            case nameof(SeriesProperties):
                _baseType.SeriesProperties = (SeriesProperties)GetValue(SeriesPropertiesProperty);
                break;
            case nameof(SeriesName):
                // The only case whose name differs from its target: SeriesName feeds the wrapped
                // series' Name.
                _baseType.Name = (string?)GetValue(SeriesNameProperty);
                break;
            case nameof(Values):
                // Unlike the other cases, Values is not cast and assigned here. The raw stored
                // object goes to the inherited ValuesMap.
                ValuesMap(GetValue(ValuesProperty));
                break;
            case nameof(Pivot):
                _baseType.Pivot = (double)GetValue(PivotProperty);
                break;
            case nameof(Mapping):
                // The mapping delegate is copied as is, and null is allowed by the nullable cast.
                _baseType.Mapping = (Func<TModel, int, Coordinate>?) GetValue(MappingProperty);
                break;
            case nameof(GeometrySvg):
                _baseType.GeometrySvg = (string?)GetValue(GeometrySvgProperty);
                break;
            case nameof(ZIndex):
                _baseType.ZIndex = (int)GetValue(ZIndexProperty);
                break;
            case nameof(DataLabelsFormatter):
                _baseType.DataLabelsFormatter = (Func<ChartPoint<TModel, TVisual, TLabel>, string>?) GetValue(DataLabelsFormatterProperty);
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
                // A null speed passes through the nullable cast unchanged.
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
                _baseType.DataLabelsPaint = (Paint)GetValue(DataLabelsPaintProperty);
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
            case nameof(Tag):
                // No cast is needed because the wrapped Tag takes any object.
                _baseType.Tag = GetValue(TagProperty);
                break;
            case nameof(IsVisible):
                _baseType.IsVisible = (bool)GetValue(IsVisibleProperty);
                break;
            // Command cases differ from property cases: the command is never copied to the wrapped
            // series. Instead a handler is attached once to the matching event and reads the
            // command only when that event fires.
            case nameof(PointMeasuredCommand):
                // Once a command name is in _setCommands, its handler already exists. Later
                // changes to the command only change which command that handler finds.
                if (_setCommands.Contains(nameof(PointMeasuredCommand)))
                    break;
                // The name is recorded in the same call that subscribes, so every later change of
                // this property takes the early break above.
                _setCommands.Add(nameof(PointMeasuredCommand));
                // The lambda captures this wrapper, not the command value. If the command is later
                // set to null, the handler finds nothing to run and returns.
                _baseType.PointMeasured += point =>
                {
                    // With no command set, the null-conditional CanExecute yields null, and null
                    // != true. So a missing command and a command that refuses both return early,
                    // and the point itself is the parameter for both calls.
                    if (PointMeasuredCommand?.CanExecute(point) != true) return;
                    PointMeasuredCommand.Execute(point);
                };
                break;
            case nameof(PointCreatedCommand):
                if (_setCommands.Contains(nameof(PointCreatedCommand)))
                    break;
                _setCommands.Add(nameof(PointCreatedCommand));
                // Same pattern as PointMeasured: one handler, the point itself as the parameter,
                // and the command read when PointCreated fires.
                _baseType.PointCreated += point =>
                {
                    if (PointCreatedCommand?.CanExecute(point) != true) return;
                    PointCreatedCommand.Execute(point);
                };
                break;
            case nameof(DataPointerDownCommand):
                if (_setCommands.Contains(nameof(DataPointerDownCommand)))
                    break;
                _setCommands.Add(nameof(DataPointerDownCommand));
                // This event supplies the chart and the points, and both go into a single
                // parameter object.
                _baseType.DataPointerDown += (chart, points) =>
                {
                    // The parameter object is built once per event, and the same instance goes to
                    // CanExecute and Execute, so the command sees one value in both calls.
                    var parameters = CommandParameters.Create(chart, points);
                    if (DataPointerDownCommand?.CanExecute(parameters) != true) return;
                    DataPointerDownCommand.Execute(parameters);
                };
                break;
            case nameof(ChartPointPointerHoverCommand):
                if (_setCommands.Contains(nameof(ChartPointPointerHoverCommand)))
                    break;
                _setCommands.Add(nameof(ChartPointPointerHoverCommand));
                // The three hover and pointer-down cases follow this same shape, with one point
                // instead of a collection.
                _baseType.ChartPointPointerHover += (chart, point) =>
                {
                    var parameters = CommandParameters.Create(chart, point);
                    if (ChartPointPointerHoverCommand?.CanExecute(parameters) != true) return;
                    ChartPointPointerHoverCommand.Execute(parameters);
                };
                break;
            case nameof(ChartPointPointerHoverLostCommand):
                if (_setCommands.Contains(nameof(ChartPointPointerHoverLostCommand)))
                    break;
                _setCommands.Add(nameof(ChartPointPointerHoverLostCommand));
                _baseType.ChartPointPointerHoverLost += (chart, point) =>
                {
                    var parameters = CommandParameters.Create(chart, point);
                    if (ChartPointPointerHoverLostCommand?.CanExecute(parameters) != true) return;
                    ChartPointPointerHoverLostCommand.Execute(parameters);
                };
                break;
            case nameof(ChartPointPointerDownCommand):
                if (_setCommands.Contains(nameof(ChartPointPointerDownCommand)))
                    break;
                _setCommands.Add(nameof(ChartPointPointerDownCommand));
                _baseType.ChartPointPointerDown += (chart, point) =>
                {
                    var parameters = CommandParameters.Create(chart, point);
                    if (ChartPointPointerDownCommand?.CanExecute(parameters) != true) return;
                    ChartPointPointerDownCommand.Execute(parameters);
                };
                break;
            case nameof(PropertyChangedCommand):
                if (_setCommands.Contains(nameof(PropertyChangedCommand)))
                    break;
                _setCommands.Add(nameof(PropertyChangedCommand));
                // Hooks the wrapped series' own PropertyChanged, so this command fires for changes
                // that series reports, not for Avalonia property changes on this wrapper.
                _baseType.PropertyChanged += (sender, e) =>
                {
                    // The sender and the event args are packed together into the one parameter
                    // used for both CanExecute and Execute.
                    var parameters = CommandParameters.Create(sender, e);
                    if (PropertyChangedCommand?.CanExecute(parameters) != true) return;
                    PropertyChangedCommand.Execute(parameters);
                };
                break;
        }
    }
}
