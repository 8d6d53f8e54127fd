/*
 * Exposes a treemap series to Avalonia XAML by pairing the settings of a privately owned
 * TreemapSeries with Avalonia properties. Writes go through SetValue. Avalonia then calls
 * OnPropertyChanged, which passes the property name to MapChangeToBaseType, and that method copies
 * the new value into the wrapped series; reads of those settings come straight back from the
 * wrapped series. The seven command properties are never copied: the first change of each one
 * subscribes a single handler to the matching series event, and that handler looks up the current
 * command every time the event fires. Events, hit testing, tooltips and the ISeries members are
 * forwarded to the same wrapped instance that WrappedSeries and WrappedObject hand out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Input;
using Avalonia;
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

/// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}"/>
[XamlClass(typeof(TreemapSeries<,,>), TVisual = typeof(RoundedRectangleGeometry))]
public class XamlTreemapSeries<TModel, TVisual, TLabel>
    : XamlSeries, ITreemapSeries, IXamlWrapper<TreemapSeries<TModel, TVisual, TLabel>>
    where TModel : class
    where TVisual : BoundedDrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
{
    /// <summary>
    /// One default series exists per closed generic type, because a generic class keeps separate
    /// static fields for each set of type arguments. It is read in the static constructor to supply
    /// each property's registered default, so an Avalonia property that was never set reports the
    /// same value that a fresh TreemapSeries starts with. Static field initializers run before the
    /// static constructor body, so this instance already exists when the Register calls read it.
    /// </summary>
    private static readonly TreemapSeries<TModel, TVisual, TLabel> _defaultTreemapSeries =
        new();

    /// <summary>
    /// Property identifiers, all assigned in the static constructor. Non-command values live in two
    /// places: Avalonia's store and, after OnPropertyChanged, the wrapped series. Command values
    /// live only in Avalonia's store. Each identifier is registered under the nameof of its CLR
    /// property, and MapChangeToBaseType matches on that same name. A new setting therefore needs a
    /// field here, a Register call, a CLR wrapper and a switch case, all using one name.
    /// </summary>
    public static readonly AvaloniaProperty<Paint?> FillProperty;
    public static readonly AvaloniaProperty<Paint?> StrokeProperty;
    public static readonly AvaloniaProperty<double> PaddingProperty;
    public static readonly AvaloniaProperty<double> CornerRadiusProperty;
    public static readonly AvaloniaProperty<LvcRectangle> AssignedRectangleProperty;
    public static readonly AvaloniaProperty<Func<TModel, double>?> ValueMapperProperty;
    public static readonly AvaloniaProperty<Func<TModel, IEnumerable<TModel>>?> ChildrenMapperProperty;
    public static readonly AvaloniaProperty<Func<TModel, string>?> LabelMapperProperty;
    public static readonly AvaloniaProperty<Func<ChartPoint, string>?> ToolTipLabelFormatterProperty;
    public static readonly AvaloniaProperty<SeriesProperties> SeriesPropertiesProperty;
    public static readonly AvaloniaProperty<string?> SeriesNameProperty;
    public static readonly AvaloniaProperty<object?> ValuesProperty;
    public static readonly AvaloniaProperty<double> PivotProperty;
    public static readonly AvaloniaProperty<Func<TModel, int, Coordinate>?> MappingProperty;
    public static readonly AvaloniaProperty<string?> GeometrySvgProperty;
    public static readonly AvaloniaProperty<int> ZIndexProperty;
    public static readonly AvaloniaProperty<Func<ChartPoint, string>?> DataLabelsFormatterProperty;
    public static readonly AvaloniaProperty<bool> IsHoverableProperty;
    public static readonly AvaloniaProperty<bool> IsVisibleAtLegendProperty;
    public static readonly AvaloniaProperty<LvcPoint> DataPaddingProperty;
    public static readonly AvaloniaProperty<TimeSpan?> AnimationsSpeedProperty;
    public static readonly AvaloniaProperty<Func<float, float>?> EasingFunctionProperty;
    public static readonly AvaloniaProperty<double> MiniatureShapeSizeProperty;
    public static readonly AvaloniaProperty<double> MiniatureStrokeThicknessProperty;
    public static readonly AvaloniaProperty<bool> ShowDataLabelsProperty;
    public static readonly AvaloniaProperty<Paint?> DataLabelsPaintProperty;
    public static readonly AvaloniaProperty<double> DataLabelsSizeProperty;
    public static readonly AvaloniaProperty<double> DataLabelsRotationProperty;
    public static readonly AvaloniaProperty<Padding> DataLabelsPaddingProperty;
    public static readonly AvaloniaProperty<double> DataLabelsMaxWidthProperty;
    public static readonly AvaloniaProperty<object?> TagProperty;
    public static readonly AvaloniaProperty<bool> IsVisibleProperty;
    public static readonly AvaloniaProperty<ICommand?> PointMeasuredCommandProperty;
    public static readonly AvaloniaProperty<ICommand?> PointCreatedCommandProperty;
    public static readonly AvaloniaProperty<ICommand?> DataPointerDownCommandProperty;
    public static readonly AvaloniaProperty<ICommand?> ChartPointPointerHoverCommandProperty;
    public static readonly AvaloniaProperty<ICommand?> ChartPointPointerHoverLostCommandProperty;
    public static readonly AvaloniaProperty<ICommand?> ChartPointPointerDownCommandProperty;
    public static readonly AvaloniaProperty<ICommand?> PropertyChangedCommandProperty;

    /// <summary>
    /// This series does the actual work. It is created per wrapper and is readonly, so every
    /// forwarding member and every command handler attached in MapChangeToBaseType targets this one
    /// object for the wrapper's lifetime.
    /// </summary>
    private readonly TreemapSeries<TModel, TVisual, TLabel> _baseType = new();
    /// <summary>
    /// Holds the names of command properties whose event handler is already attached.
    /// MapChangeToBaseType checks and fills it, so changing a command any number of times leaves
    /// one handler per event. Nothing in this class removes entries, and the handler stays
    /// subscribed after its command is set back to null.
    /// </summary>
    private HashSet<string> _setCommands = [];

    /// <summary>
    /// The constructor does no wiring. The wrapped series keeps its own initial values until a
    /// property change reaches MapChangeToBaseType, and no command handler exists until a command
    /// property first changes.
    /// </summary>
    public XamlTreemapSeries()
    {
    }

    /// <summary>
    /// The base XamlSeries reaches the series through this member; it returns the same instance as
    /// WrappedObject below.
    /// </summary>
    protected override ISeries WrappedSeries => _baseType;

    TreemapSeries<TModel, TVisual, TLabel> IXamlWrapper<TreemapSeries<TModel, TVisual, TLabel>>.WrappedObject => _baseType;

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.Fill"/>
    public Paint? Fill
    {
        // The settings below share this pattern. The getter reads the wrapped series, the setter
        // writes only Avalonia's store, and the copy into the series happens later in
        // MapChangeToBaseType. A value assigned straight to the wrapped series therefore shows
        // here even while GetValue(FillProperty) still holds an older value.
        get => _baseType.Fill;
        // SetValue raises OnPropertyChanged only when the stored value actually changes, so
        // assigning the current value again does not reach the wrapped series.
        set => SetValue(FillProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.Stroke"/>
    public Paint? Stroke
    {
        get => _baseType.Stroke;
        set => SetValue(StrokeProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.Padding"/>
    public double Padding
    {
        get => _baseType.Padding;
        set => SetValue(PaddingProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.CornerRadius"/>
    public double CornerRadius
    {
        get => _baseType.CornerRadius;
        set => SetValue(CornerRadiusProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.AssignedRectangle"/>
    public LvcRectangle AssignedRectangle
    {
        get => _baseType.AssignedRectangle;
        set => SetValue(AssignedRectangleProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.ValueMapper"/>
    public Func<TModel, double>? ValueMapper
    {
        get => _baseType.ValueMapper;
        set => SetValue(ValueMapperProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.ChildrenMapper"/>
    public Func<TModel, IEnumerable<TModel>>? ChildrenMapper
    {
        get => _baseType.ChildrenMapper;
        set => SetValue(ChildrenMapperProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.LabelMapper"/>
    public Func<TModel, string>? LabelMapper
    {
        get => _baseType.LabelMapper;
        set => SetValue(LabelMapperProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.ToolTipLabelFormatter"/>
    public Func<ChartPoint, string>? ToolTipLabelFormatter
    {
        // Casting through object lets the compiler accept the conversion from the wrapped
        // property's declared type and defers the type check to run time. A null formatter comes
        // back as null.
        get => (Func<ChartPoint, string>?)(object?)_baseType.ToolTipLabelFormatter;
        set => SetValue(ToolTipLabelFormatterProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.SeriesProperties"/>
    public SeriesProperties SeriesProperties
    {
        get => _baseType.SeriesProperties;
        set => SetValue(SeriesPropertiesProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.Name"/>
    public string? SeriesName
    {
        get => _baseType.Name;
        set => SetValue(SeriesNameProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.Values" />
    public object? Values
    {
        // On change, Values is passed to ValuesMap instead of being assigned; see the Values case
        // in MapChangeToBaseType.
        get => _baseType.Values;
        set => SetValue(ValuesProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.Pivot" />
    public double Pivot
    {
        get => _baseType.Pivot;
        set => SetValue(PivotProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.Mapping" />
    public Func<TModel, int, Coordinate>? Mapping
    {
        get => _baseType.Mapping;
        set => SetValue(MappingProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.GeometrySvg" />
    public string? GeometrySvg
    {
        get => _baseType.GeometrySvg;
        set => SetValue(GeometrySvgProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.ZIndex" />
    public int ZIndex
    {
        get => _baseType.ZIndex;
        set => SetValue(ZIndexProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.DataLabelsFormatter" />
    public Func<ChartPoint, string>? DataLabelsFormatter
    {
        get => (Func<ChartPoint, string>?)(object?)_baseType.DataLabelsFormatter;
        set => SetValue(DataLabelsFormatterProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.IsHoverable" />
    public bool IsHoverable
    {
        get => _baseType.IsHoverable;
        set => SetValue(IsHoverableProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.IsVisibleAtLegend" />
    public bool IsVisibleAtLegend
    {
        get => _baseType.IsVisibleAtLegend;
        set => SetValue(IsVisibleAtLegendProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.DataPadding" />
    public LvcPoint DataPadding
    {
        get => _baseType.DataPadding;
        set => SetValue(DataPaddingProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.AnimationsSpeed" />
    public TimeSpan? AnimationsSpeed
    {
        get => _baseType.AnimationsSpeed;
        set => SetValue(AnimationsSpeedProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.EasingFunction" />
    public Func<float, float>? EasingFunction
    {
        get => _baseType.EasingFunction;
        set => SetValue(EasingFunctionProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.MiniatureShapeSize" />
    public double MiniatureShapeSize
    {
        get => _baseType.MiniatureShapeSize;
        set => SetValue(MiniatureShapeSizeProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.MiniatureStrokeThickness" />
    public double MiniatureStrokeThickness
    {
        get => _baseType.MiniatureStrokeThickness;
        set => SetValue(MiniatureStrokeThicknessProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.ShowDataLabels" />
    public bool ShowDataLabels
    {
        get => _baseType.ShowDataLabels;
        set => SetValue(ShowDataLabelsProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.DataLabelsPaint" />
    public Paint? DataLabelsPaint
    {
        get => _baseType.DataLabelsPaint;
        set => SetValue(DataLabelsPaintProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.DataLabelsSize" />
    public double DataLabelsSize
    {
        get => _baseType.DataLabelsSize;
        set => SetValue(DataLabelsSizeProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.DataLabelsRotation" />
    public double DataLabelsRotation
    {
        get => _baseType.DataLabelsRotation;
        set => SetValue(DataLabelsRotationProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.DataLabelsPadding" />
    public Padding DataLabelsPadding
    {
        get => _baseType.DataLabelsPadding;
        set => SetValue(DataLabelsPaddingProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.DataLabelsMaxWidth" />
    public double DataLabelsMaxWidth
    {
        get => _baseType.DataLabelsMaxWidth;
        set => SetValue(DataLabelsMaxWidthProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.Tag"/>
    public object Tag
    {
        get => _baseType.Tag;
        set => SetValue(TagProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.IsVisible"/>
    public bool IsVisible
    {
        get => _baseType.IsVisible;
        set => SetValue(IsVisibleProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.PointMeasured"/>
    public event Action<ChartPoint<TModel, TVisual, TLabel>> PointMeasured
    {
        // Subscriptions go straight to the wrapped series, and the wrapper keeps no list of its
        // own. Removing a handler needs the same delegate instance that was added.
        add => _baseType.PointMeasured += value;
        remove => _baseType.PointMeasured -= value;
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.PointMeasured"/>
    public ICommand? PointMeasuredCommand
    {
        // Unlike the settings above, command getters read Avalonia's store, because commands are
        // never copied into the wrapped series. The handler attached in MapChangeToBaseType calls
        // this getter each time the event fires, so it always sees the latest command.
        get => (ICommand?)GetValue(PointMeasuredCommandProperty);
        set => SetValue(PointMeasuredCommandProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.PointCreated"/>
    public event Action<ChartPoint<TModel, TVisual, TLabel>> PointCreated
    {
        add => _baseType.PointCreated += value;
        remove => _baseType.PointCreated -= value;
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.PointCreated"/>
    public ICommand? PointCreatedCommand
    {
        get => (ICommand?)GetValue(PointCreatedCommandProperty);
        set => SetValue(PointCreatedCommandProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.DataPointerDown"/>
    public event ChartPointsHandler<TModel, TVisual, TLabel> DataPointerDown
    {
        add => _baseType.DataPointerDown += value;
        remove => _baseType.DataPointerDown -= value;
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.DataPointerDown"/>
    public ICommand? DataPointerDownCommand
    {
        get => (ICommand?)GetValue(DataPointerDownCommandProperty);
        set => SetValue(DataPointerDownCommandProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.ChartPointPointerHover"/>
    public event ChartPointHandler<TModel, TVisual, TLabel> ChartPointPointerHover
    {
        add => _baseType.ChartPointPointerHover += value;
        remove => _baseType.ChartPointPointerHover -= value;
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.ChartPointPointerHover"/>
    public ICommand? ChartPointPointerHoverCommand
    {
        get => (ICommand?)GetValue(ChartPointPointerHoverCommandProperty);
        set => SetValue(ChartPointPointerHoverCommandProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.ChartPointPointerHoverLost"/>
    public event ChartPointHandler<TModel, TVisual, TLabel> ChartPointPointerHoverLost
    {
        add => _baseType.ChartPointPointerHoverLost += value;
        remove => _baseType.ChartPointPointerHoverLost -= value;
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.ChartPointPointerHoverLost"/>
    public ICommand? ChartPointPointerHoverLostCommand
    {
        get => (ICommand?)GetValue(ChartPointPointerHoverLostCommandProperty);
        set => SetValue(ChartPointPointerHoverLostCommandProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.ChartPointPointerDown"/>
    public event ChartPointHandler<TModel, TVisual, TLabel> ChartPointPointerDown
    {
        add => _baseType.ChartPointPointerDown += value;
        remove => _baseType.ChartPointPointerDown -= value;
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.ChartPointPointerDown"/>
    public ICommand? ChartPointPointerDownCommand
    {
        get => (ICommand?)GetValue(ChartPointPointerDownCommandProperty);
        set => SetValue(ChartPointPointerDownCommandProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.PropertyChanged"/>
    public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged
    {
        add => _baseType.PropertyChanged += value;
        remove => _baseType.PropertyChanged -= value;
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.PropertyChanged"/>
    public ICommand? PropertyChangedCommand
    {
        get => (ICommand?)GetValue(PropertyChangedCommandProperty);
        set => SetValue(PropertyChangedCommandProperty, value);
    }

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.GetTotalWeight()"/>
    public double GetTotalWeight() => _baseType.GetTotalWeight();

    #region derivated from Series

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.DataFactory"/>
    public DataFactory<TModel>? DataFactory => _baseType.DataFactory;

    /// <inheritdoc cref="TreemapSeries{TModel, TVisual, TLabel}.VisualStates"/>
    public VisualStatesDictionary VisualStates => _baseType.VisualStates;

    /// <summary>
    /// Setting the name through ISeries writes this wrapper's inherited Name, not SeriesName. The
    /// wrapped series' name is fed from SeriesName in MapChangeToBaseType.
    /// </summary>
    string ISeries.Name { set => Name = value; }

    /// <summary>
    /// The explicit ITreemapSeries and IInternalSeries members read and write the wrapped series
    /// directly and bypass the Avalonia properties. A value set this way is not visible through
    /// GetValue, and it stays until the matching Avalonia property changes and MapChangeToBaseType
    /// overwrites it.
    /// </summary>
    Func<ChartPoint, string>? ITreemapSeries.TooltipLabelFormatter
    {
        get => ((ITreemapSeries)_baseType).TooltipLabelFormatter;
        set => ((ITreemapSeries)_baseType).TooltipLabelFormatter = value;
    }

    /// <summary>
    /// SeriesProperties can be reached two ways. The public property goes through Avalonia's store
    /// and MapChangeToBaseType, while this member writes the wrapped series at once.
    /// </summary>
    SeriesProperties IInternalSeries.SeriesProperties
    {
        get => ((IInternalSeries)_baseType).SeriesProperties;
        set => ((IInternalSeries)_baseType).SeriesProperties = value;
    }

    /// <summary>
    /// Values set through ISeries go straight to the wrapped series and skip the ValuesMap step
    /// that the Values property uses. The null-forgiving operator on the getter only silences the
    /// compiler; a null from the wrapped series is returned unchanged.
    /// </summary>
    IEnumerable ISeries.Values
    {
        get => ((ISeries)_baseType).Values!;
        set => ((ISeries)_baseType).Values = value;
    }

    /// <summary>
    /// SeriesId has no Avalonia property; this wrapper only forwards reads and writes of it.
    /// </summary>
    int ISeries.SeriesId
    {
        get => ((ISeries)_baseType).SeriesId;
        set => ((ISeries)_baseType).SeriesId = value;
    }

    /// <summary>
    /// Read-only flag forwarded from the wrapped series, so chart code that asks the wrapper gets
    /// the series' own answer.
    /// </summary>
    bool ISeries.RequiresFindClosestOnPointerDown => ((ISeries)_baseType).RequiresFindClosestOnPointerDown;

    /// <summary>
    /// Same target as the public DataLabelsFormatter, but written directly, without passing through
    /// the Avalonia property.
    /// </summary>
    Func<ChartPoint, string>? ISeries.DataLabelsFormatter
    {
        get => ((ISeries)_baseType).DataLabelsFormatter;
        set => ((ISeries)_baseType).DataLabelsFormatter = value;
    }

    /// <summary>
    /// Forwarded to the wrapped series, so whatever element the series reports as its source is
    /// reported for the wrapper too.
    /// </summary>
    ChartElement IChartElement.ChartElementSource => ((IChartElement)_baseType).ChartElementSource;

    /// <inheritdoc cref="ChartElement.Invalidate(Chart)" />
    public void Invalidate(Chart chart) => _baseType.Invalidate(chart);

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.GetPrimaryToolTipText(ChartPoint)"/>
    public string GetPrimaryToolTipText(ChartPoint point) => _baseType.GetPrimaryToolTipText(point);

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.GetSecondaryToolTipText(ChartPoint)"/>
    public string GetSecondaryToolTipText(ChartPoint point) => _baseType.GetSecondaryToolTipText(point);

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.GetMiniatureGeometry(ChartPoint)"/>
    public IDrawnElement GetMiniatureGeometry(ChartPoint point) => _baseType.GetMiniatureGeometry(point);

    /// <inheritdoc cref="ChartElement.SoftDeleteOrDispose(IChartView)" />
    public void SoftDeleteOrDispose(IChartView chart) => _baseType.SoftDeleteOrDispose(chart);

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.GetStackGroup()"/>
    public int GetStackGroup() => _baseType.GetStackGroup();

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.RestartAnimations()"/>
    public void RestartAnimations() => _baseType.RestartAnimations();

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.GetDataLabelText(ChartPoint)" />
    public string GetDataLabelText(ChartPoint point) => _baseType.GetDataLabelText(point);

    /// <inheritdoc cref="ChartElement.RemoveFromUI(Chart)"/>
    public void RemoveFromUI(Chart chart) => _baseType.RemoveFromUI(chart);

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ConvertToTypedChartPoint(ChartPoint)"/>
    public ChartPoint<TModel, TVisual, TLabel> ConvertToTypedChartPoint(ChartPoint point) =>
        _baseType.ConvertToTypedChartPoint(point);

    /// <inheritdoc cref="ChartElement.RemoveOldPaints(IChartView)" />
    public void RemoveOldPaints(IChartView chart) => _baseType.RemoveOldPaints(chart);

    /// <summary>
    /// Fetching, hit testing and pointer notifications are called through ISeries casts, so the
    /// wrapped series' ISeries implementation handles each of them with the same arguments.
    /// </summary>
    IEnumerable<ChartPoint> ISeries.Fetch(Chart chart) => ((ISeries)_baseType).Fetch(chart);

    IEnumerable<ChartPoint> ISeries.FindHitPoints(
        Chart chart, LvcPoint pointerPosition, FindingStrategy strategy, FindPointFor findPointFor)
        => ((ISeries)_baseType).FindHitPoints(chart, pointerPosition, strategy, findPointFor);

    /// <summary>
    /// Hover enter and leave arrive here from the chart and go to the wrapped series. Any hover
    /// events or commands are raised from there.
    /// </summary>
    void ISeries.OnPointerEnter(ChartPoint point) => ((ISeries)_baseType).OnPointerEnter(point);

    void ISeries.OnPointerLeft(ChartPoint point) => ((ISeries)_baseType).OnPointerLeft(point);

    void ISeries.OnDataPointerDown(IChartView chart, IEnumerable<ChartPoint>? points, LvcPoint pointer)
        => ((ISeries)_baseType).OnDataPointerDown(chart, points!, pointer);

    #endregion

    /// <summary>
    /// Registers each property once per closed generic type. Each Register call passes the CLR
    /// property name, a default taken from _defaultTreemapSeries (null for commands), inherits set
    /// to true, and OneWay as the default binding mode. A binding without an explicit Mode
    /// therefore flows only from its source into this object.
    /// </summary>
    static XamlTreemapSeries()
    {
        // Because inherits is true, Avalonia may take the value from the inheritance parent's
        // value of this same property when none is set locally.
        FillProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, Paint?>(
            nameof(Fill),
            _defaultTreemapSeries.Fill,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        StrokeProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, Paint?>(
            nameof(Stroke),
            _defaultTreemapSeries.Stroke,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        PaddingProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, double>(
            nameof(Padding),
            _defaultTreemapSeries.Padding,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        CornerRadiusProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, double>(
            nameof(CornerRadius),
            _defaultTreemapSeries.CornerRadius,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        AssignedRectangleProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, LvcRectangle>(
            nameof(AssignedRectangle),
            _defaultTreemapSeries.AssignedRectangle,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        ValueMapperProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, Func<TModel, double>?>(
            nameof(ValueMapper),
            _defaultTreemapSeries.ValueMapper,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        ChildrenMapperProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, Func<TModel, IEnumerable<TModel>>?>(
            nameof(ChildrenMapper),
            _defaultTreemapSeries.ChildrenMapper,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        LabelMapperProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, Func<TModel, string>?>(
            nameof(LabelMapper),
            _defaultTreemapSeries.LabelMapper,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        // The default uses the same round trip through object as the ToolTipLabelFormatter getter.
        ToolTipLabelFormatterProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, Func<ChartPoint, string>?>(
            nameof(ToolTipLabelFormatter),
            (Func<ChartPoint, string>?)(object?)_defaultTreemapSeries.ToolTipLabelFormatter,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        // Registering the wrapped series' own defaults means that the Avalonia value of an
        // untouched property agrees with what the series already holds, even though no change has
        // copied it across.
        SeriesPropertiesProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, SeriesProperties>(
            nameof(SeriesProperties),
            _defaultTreemapSeries.SeriesProperties,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        SeriesNameProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, string?>(
            nameof(SeriesName),
            _defaultTreemapSeries.Name,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        // The default comes from a fresh series. While Values is unset, no change is raised and
        // ValuesMap is not called.
        ValuesProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, object?>(
            nameof(Values),
            _defaultTreemapSeries.Values,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        PivotProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, double>(
            nameof(Pivot),
            _defaultTreemapSeries.Pivot,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        MappingProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, Func<TModel, int, Coordinate>?>(
            nameof(Mapping),
            _defaultTreemapSeries.Mapping,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        GeometrySvgProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, string?>(
            nameof(GeometrySvg),
            _defaultTreemapSeries.GeometrySvg,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        ZIndexProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, int>(
            nameof(ZIndex),
            _defaultTreemapSeries.ZIndex,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        // The default uses the same round trip through object as the DataLabelsFormatter getter.
        DataLabelsFormatterProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, Func<ChartPoint, string>?>(
            nameof(DataLabelsFormatter),
            (Func<ChartPoint, string>?)(object?)_defaultTreemapSeries.DataLabelsFormatter,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        IsHoverableProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, bool>(
            nameof(IsHoverable),
            _defaultTreemapSeries.IsHoverable,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        IsVisibleAtLegendProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, bool>(
            nameof(IsVisibleAtLegend),
            _defaultTreemapSeries.IsVisibleAtLegend,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        DataPaddingProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, LvcPoint>(
            nameof(DataPadding),
            _defaultTreemapSeries.DataPadding,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        AnimationsSpeedProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, TimeSpan?>(
            nameof(AnimationsSpeed),
            _defaultTreemapSeries.AnimationsSpeed,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        EasingFunctionProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, Func<float, float>?>(
            nameof(EasingFunction),
            _defaultTreemapSeries.EasingFunction,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        MiniatureShapeSizeProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, double>(
            nameof(MiniatureShapeSize),
            _defaultTreemapSeries.MiniatureShapeSize,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        MiniatureStrokeThicknessProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, double>(
            nameof(MiniatureStrokeThickness),
            _defaultTreemapSeries.MiniatureStrokeThickness,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        ShowDataLabelsProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, bool>(
            nameof(ShowDataLabels),
            _defaultTreemapSeries.ShowDataLabels,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        DataLabelsPaintProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, Paint?>(
            nameof(DataLabelsPaint),
            _defaultTreemapSeries.DataLabelsPaint,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        DataLabelsSizeProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, double>(
            nameof(DataLabelsSize),
            _defaultTreemapSeries.DataLabelsSize,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        DataLabelsRotationProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, double>(
            nameof(DataLabelsRotation),
            _defaultTreemapSeries.DataLabelsRotation,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        DataLabelsPaddingProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, Padding>(
            nameof(DataLabelsPadding),
            _defaultTreemapSeries.DataLabelsPadding,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        DataLabelsMaxWidthProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, double>(
            nameof(DataLabelsMaxWidth),
            _defaultTreemapSeries.DataLabelsMaxWidth,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        // The default comes from a fresh series, and the property is typed object? to accept any
        // tag, including none.
        TagProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, object?>(
            nameof(Tag),
            _defaultTreemapSeries.Tag,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        IsVisibleProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, bool>(
            nameof(IsVisible),
            _defaultTreemapSeries.IsVisible,
            true,
            global::Avalonia.Data.BindingMode.OneWay);

        // Commands default to null and have no counterpart in the default series. Once a handler
        // is attached, a null command makes it return without doing anything.
        PointMeasuredCommandProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, ICommand?>(
            nameof(PointMeasuredCommand), null, true, global::Avalonia.Data.BindingMode.OneWay);

        PointCreatedCommandProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, ICommand?>(
            nameof(PointCreatedCommand), null, true, global::Avalonia.Data.BindingMode.OneWay);

        DataPointerDownCommandProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, ICommand?>(
            nameof(DataPointerDownCommand), null, true, global::Avalonia.Data.BindingMode.OneWay);

        ChartPointPointerHoverCommandProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, ICommand?>(
            nameof(ChartPointPointerHoverCommand), null, true, global::Avalonia.Data.BindingMode.OneWay);

        ChartPointPointerHoverLostCommandProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, ICommand?>(
            nameof(ChartPointPointerHoverLostCommand), null, true, global::Avalonia.Data.BindingMode.OneWay);

        ChartPointPointerDownCommandProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, ICommand?>(
            nameof(ChartPointPointerDownCommand), null, true, global::Avalonia.Data.BindingMode.OneWay);

        PropertyChangedCommandProperty = AvaloniaProperty.Register<XamlTreemapSeries<TModel, TVisual, TLabel>, ICommand?>(
            nameof(PropertyChangedCommand), null, true, global::Avalonia.Data.BindingMode.OneWay);
    }

    /// <inheritdoc cref="AvaloniaObject.OnPropertyChanged(AvaloniaPropertyChangedEventArgs)"/>
    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        // The base class handles the change first. Only the property name is then forwarded, and
        // MapChangeToBaseType reads the current value back with GetValue.
        base.OnPropertyChanged(change);

        // Every property change on this object reaches this line, including changes to properties
        // declared outside this class. Names without a case in the switch are ignored.
        MapChangeToBaseType(change.Property.Name);
    }

    /// <summary>
    /// The parameter defaults to null. A null or unknown name matches no case, and there is no
    /// default branch, so the call then does nothing. For example, setting Padding to 4 in XAML
    /// calls SetValue, which raises OnPropertyChanged with the name "Padding"; that case reads 4.0
    /// back with GetValue and assigns it to the wrapped series.
    /// </summary>
    private void MapChangeToBaseType(string? propertyName = null)
    {
        switch (propertyName)
        {
            #region derivated

            // Setting cases unbox or cast the object returned by GetValue to the type the property
            // was registered with. A value-type case such as Padding always gets a value, never
            // null, because the property's default is a value of that type.
            case nameof(Fill):
                _baseType.Fill = (Paint?)GetValue(FillProperty);
                break;
            case nameof(Stroke):
                _baseType.Stroke = (Paint?)GetValue(StrokeProperty);
                break;
            case nameof(Padding):
                _baseType.Padding = (double)GetValue(PaddingProperty);
                break;
            case nameof(CornerRadius):
                _baseType.CornerRadius = (double)GetValue(CornerRadiusProperty);
                break;
            case nameof(AssignedRectangle):
                _baseType.AssignedRectangle = (LvcRectangle)GetValue(AssignedRectangleProperty);
                break;
            case nameof(ValueMapper):
                _baseType.ValueMapper = (Func<TModel, double>?)GetValue(ValueMapperProperty);
                break;
            case nameof(ChildrenMapper):
                _baseType.ChildrenMapper = (Func<TModel, IEnumerable<TModel>>?)GetValue(ChildrenMapperProperty);
                break;
            case nameof(LabelMapper):
                // The cast names Func<TModel, string?> while the property stores Func<TModel,
                // string>. Nullable annotations do not exist at run time, so both are the same
                // delegate type.
                _baseType.LabelMapper = (Func<TModel, string?>?)GetValue(LabelMapperProperty);
                break;
            // Here the formatter is assigned directly as Func<ChartPoint, string>, the type the
            // Avalonia property stores.
            case nameof(ToolTipLabelFormatter):
                _baseType.ToolTipLabelFormatter = (Func<ChartPoint, string>?)GetValue(ToolTipLabelFormatterProperty);
                break;
            case nameof(SeriesProperties):
                _baseType.SeriesProperties = (SeriesProperties)GetValue(SeriesPropertiesProperty);
                break;
            case nameof(SeriesName):
                // The XAML-facing SeriesName maps onto the series' Name.
                _baseType.Name = (string?)GetValue(SeriesNameProperty);
                break;
            case nameof(Values):
                // Values goes through the inherited ValuesMap instead of a direct assignment. The
                // null-forgiving operator does not stop a null from being passed on.
                ValuesMap(GetValue(ValuesProperty)!);
                break;
            case nameof(Pivot):
                _baseType.Pivot = (double)GetValue(PivotProperty);
                break;
            case nameof(Mapping):
                _baseType.Mapping = (Func<TModel, int, Coordinate>?)GetValue(MappingProperty);
                break;
            case nameof(GeometrySvg):
                _baseType.GeometrySvg = (string?)GetValue(GeometrySvgProperty);
                break;
            case nameof(ZIndex):
                _baseType.ZIndex = (int)GetValue(ZIndexProperty);
                break;
            case nameof(DataLabelsFormatter):
                _baseType.DataLabelsFormatter = (Func<ChartPoint, string>?)GetValue(DataLabelsFormatterProperty);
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
            case nameof(Tag):
                // No cast is needed here, because GetValue returns object? and the wrapped Tag
                // takes the value as is.
                _baseType.Tag = GetValue(TagProperty);
                break;
            case nameof(IsVisible):
                _baseType.IsVisible = (bool)GetValue(IsVisibleProperty);
                break;

            // Command cases never copy the command. The first change for a given command name
            // attaches one handler to the matching series event, and later changes hit the
            // _setCommands check and break. For example, if PointMeasuredCommand is set to A and
            // then to B, the first change records the name and subscribes; the second change
            // breaks. When a point is then measured, the handler reads PointMeasuredCommand and
            // runs B.
            case nameof(PointMeasuredCommand):
                // This check is what keeps repeated assignments from stacking up handlers that
                // would each run the command once per event.
                if (_setCommands.Contains(nameof(PointMeasuredCommand))) break;
                _setCommands.Add(nameof(PointMeasuredCommand));
                // The lambda captures this wrapper, not the command object, which is why replacing
                // or clearing the command later takes effect without resubscribing.
                _baseType.PointMeasured += point =>
                {
                    // Point events pass the chart point itself as the command parameter.
                    // A null command, or one whose CanExecute returns false for this parameter,
                    // makes the event a no-op. Execute always receives the same object that
                    // CanExecute was asked about.
                    if (PointMeasuredCommand is null || !PointMeasuredCommand.CanExecute(point)) return;
                    PointMeasuredCommand.Execute(point);
                };
                break;
            case nameof(PointCreatedCommand):
                if (_setCommands.Contains(nameof(PointCreatedCommand))) break;
                _setCommands.Add(nameof(PointCreatedCommand));
                // Same shape as the PointMeasured case: the created point itself is the command
                // parameter.
                _baseType.PointCreated += point =>
                {
                    if (PointCreatedCommand is null || !PointCreatedCommand.CanExecute(point)) return;
                    PointCreatedCommand.Execute(point);
                };
                break;
            case nameof(DataPointerDownCommand):
                if (_setCommands.Contains(nameof(DataPointerDownCommand))) break;
                _setCommands.Add(nameof(DataPointerDownCommand));
                // Pointer, hover and property-change events pack their two arguments into one
                // object with CommandParameters.Create. That object is built before the null
                // check, so CanExecute and Execute receive the same instance; it is built even
                // when no command is set.
                _baseType.DataPointerDown += (chart, points) =>
                {
                    // The points collection is passed as given, so the command sees every point
                    // that the series reported for the press.
                    var parameters = CommandParameters.Create(chart, points);
                    if (DataPointerDownCommand is null || !DataPointerDownCommand.CanExecute(parameters)) return;
                    DataPointerDownCommand.Execute(parameters);
                };
                break;
            case nameof(ChartPointPointerHoverCommand):
                if (_setCommands.Contains(nameof(ChartPointPointerHoverCommand))) break;
                _setCommands.Add(nameof(ChartPointPointerHoverCommand));
                // Hover passes a single point together with the chart, unlike DataPointerDown,
                // which passes a collection.
                _baseType.ChartPointPointerHover += (chart, point) =>
                {
                    var parameters = CommandParameters.Create(chart, point);
                    if (ChartPointPointerHoverCommand is null || !ChartPointPointerHoverCommand.CanExecute(parameters)) return;
                    ChartPointPointerHoverCommand.Execute(parameters);
                };
                break;
            case nameof(ChartPointPointerHoverLostCommand):
                if (_setCommands.Contains(nameof(ChartPointPointerHoverLostCommand))) break;
                _setCommands.Add(nameof(ChartPointPointerHoverLostCommand));
                // Fires on the wrapped series' hover-lost event and follows the same build, check,
                // execute order as the hover case above.
                _baseType.ChartPointPointerHoverLost += (chart, point) =>
                {
                    var parameters = CommandParameters.Create(chart, point);
                    if (ChartPointPointerHoverLostCommand is null || !ChartPointPointerHoverLostCommand.CanExecute(parameters)) return;
                    ChartPointPointerHoverLostCommand.Execute(parameters);
                };
                break;
            case nameof(ChartPointPointerDownCommand):
                if (_setCommands.Contains(nameof(ChartPointPointerDownCommand))) break;
                _setCommands.Add(nameof(ChartPointPointerDownCommand));
                // Reacts to a press on one chart point. DataPointerDownCommand is a separate
                // command for the multi-point press event.
                _baseType.ChartPointPointerDown += (chart, point) =>
                {
                    var parameters = CommandParameters.Create(chart, point);
                    if (ChartPointPointerDownCommand is null || !ChartPointPointerDownCommand.CanExecute(parameters)) return;
                    ChartPointPointerDownCommand.Execute(parameters);
                };
                break;
            case nameof(PropertyChangedCommand):
                if (_setCommands.Contains(nameof(PropertyChangedCommand))) break;
                _setCommands.Add(nameof(PropertyChangedCommand));
                // The command receives the sender and the event args of the wrapped series' own
                // change notification, not of this wrapper's Avalonia properties.
                _baseType.PropertyChanged += (sender, e) =>
                {
                    // The sender here is whatever the wrapped series passes when it raises
                    // PropertyChanged. It is packed together with the event args so the command
                    // gets a single parameter.
                    var parameters = CommandParameters.Create(sender, e);
                    if (PropertyChangedCommand is null || !PropertyChangedCommand.CanExecute(parameters)) return;
                    PropertyChangedCommand.Execute(parameters);
                };
                break;
            #endregion
        }

    }
}
