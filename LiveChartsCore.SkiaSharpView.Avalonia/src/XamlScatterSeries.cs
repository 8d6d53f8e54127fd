/*
 * Exposes a scatter series as an Avalonia object that can be configured from markup by wrapping
 * one privately owned ScatterSeries instance. Property setters only write to the Avalonia value
 * store; the OnPropertyChanged override then passes the changed property's name to
 * MapChangeToBaseType, which reads the stored value back and copies it onto the wrapped series.
 * Property getters read from the wrapped series, so a setter's value is visible only after that
 * copy has run. Events, methods and the interface members forward to the same instance. Each
 * command property attaches one handler to the matching series event the first time it changes,
 * and that handler runs whichever command is current when the event fires.
 */
using Avalonia;
using LiveChartsCore.Drawing;
using LiveChartsCore.Generators;
using LiveChartsCore.Kernel;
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

/// <summary>
/// Defines a scatter series.
/// </summary>
/// <typeparam name="TModel">The type of the model.</typeparam>
/// <typeparam name="TVisual">The type of the visual.</typeparam>
/// <typeparam name="TLabel">The type of the label.</typeparam>
[XamlClass(typeof(ScatterSeries<,,>), TVisual = typeof(LiveChartsCore.SkiaSharpView.Drawing.Geometries.CircleGeometry))]
public partial class XamlScatterSeries<TModel, TVisual, TLabel> : XamlSeries
    , IScatterSeries
    , ICartesianSeries
    , ISeries
    , IChartElement
    , System.ComponentModel.INotifyPropertyChanged
    , IStrokedAndFilled
    , IErrorSeries
    , IInternalSeries
    , IXamlWrapper<ScatterSeries<TModel, TVisual, TLabel>>
    where TVisual : BoundedDrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
{
    /// <summary>
    /// The series that does all measuring and drawing. It is created per wrapper, unlike the static
    /// default instance in the property definitions, which only supplies initial values. Every
    /// getter, event accessor and method in this class reads from or forwards to this object.
    /// </summary>
    private readonly ScatterSeries<TModel, TVisual, TLabel> _baseType = new();
    /// <summary>
    /// Names of command properties whose forwarding handler is already attached to the wrapped
    /// series. Names are only ever added, so each event gets at most one command handler for the
    /// life of this wrapper.
    /// </summary>
    private HashSet<string> _setCommands = [];

    /// <inheritdoc cref="ISeries.Name"/>
    string ISeries.Name { set => Name = value; }

    /// <inheritdoc cref="IXamlWrapper{T}.WrappedObject"/>
    ScatterSeries<TModel, TVisual, TLabel> IXamlWrapper<ScatterSeries<TModel, TVisual, TLabel>>.WrappedObject => _baseType;

    /// <summary>
    /// Gets the wrapped series.
    /// </summary>
    protected override ISeries WrappedSeries => _baseType;

    /// <inheritdoc cref="CoreScatterSeries{TModel, TVisual, TLabel, TErrorGeometry}.IsWeighted"/>
    public bool IsWeighted => _baseType.IsWeighted;

    /// <summary>
    /// Explicit interface access goes straight to the wrapped series and skips
    /// XToolTipLabelFormatterProperty. A value set here is not in the Avalonia store, and any later
    /// change of that property overwrites it.
    /// </summary>
    Func<ChartPoint, string>? ICartesianSeries.XToolTipLabelFormatter
    {
        // The interface cast reaches the wrapped series' own ICartesianSeries implementation,
        // including an explicit one.
        get => ((ICartesianSeries)_baseType).XToolTipLabelFormatter;
        set => ((ICartesianSeries)_baseType).XToolTipLabelFormatter = value;
    }

    /// <summary>
    /// Like the X formatter above, this bypasses the Avalonia property, so it and
    /// YToolTipLabelFormatterProperty can hold different values until the next property change.
    /// </summary>
    Func<ChartPoint, string>? ICartesianSeries.YToolTipLabelFormatter
    {
        get => ((ICartesianSeries)_baseType).YToolTipLabelFormatter;
        set => ((ICartesianSeries)_baseType).YToolTipLabelFormatter = value;
    }

    /// <summary>
    /// Writes here go directly to the wrapped series and leave SeriesPropertiesProperty unchanged.
    /// </summary>
    SeriesProperties IInternalSeries.SeriesProperties
    {
        get => ((IInternalSeries)_baseType).SeriesProperties;
        set => ((IInternalSeries)_baseType).SeriesProperties = value;
    }

    /// <summary>
    /// Unlike the public Values setter, this path assigns the wrapped series' values directly and
    /// never goes through ValuesMap.
    /// </summary>
    IEnumerable? ISeries.Values
    {
        get => ((ISeries)_baseType).Values;
        set => ((ISeries)_baseType).Values = value;
    }

    /// <summary>
    /// The id lives only on the wrapped series, and this wrapper has no Avalonia property for it.
    /// </summary>
    int ISeries.SeriesId
    {
        get => ((ISeries)_baseType).SeriesId;
        set => ((ISeries)_baseType).SeriesId = value;
    }

    /// <summary>
    /// Read-only pass-through, so hit testing uses the wrapped series' own setting.
    /// </summary>
    bool ISeries.RequiresFindClosestOnPointerDown => ((ISeries)_baseType).RequiresFindClosestOnPointerDown;

    /// <summary>
    /// A formatter set through ISeries lands on the wrapped series without touching
    /// DataLabelsFormatterProperty.
    /// </summary>
    Func<ChartPoint, string>? ISeries.DataLabelsFormatter
    {
        get => ((ISeries)_baseType).DataLabelsFormatter;
        set => ((ISeries)_baseType).DataLabelsFormatter = value;
    }

    /// <summary>
    /// Gets the data factory.
    /// </summary>
    public DataFactory<TModel> DataFactory => _baseType.DataFactory;

    /// <inheritdoc cref="VisualElement{TDrawingContext}.VisualStates"/>
    public VisualStatesDictionary VisualStates => _baseType.VisualStates;

    /// <summary>
    /// Reports the wrapped series as the element source rather than this wrapper.
    /// </summary>
    ChartElement IChartElement.ChartElementSource => ((IChartElement)_baseType).ChartElementSource;

    #region properties

    /// <summary>
    /// Get or sets the minimum geometry size.
    /// </summary>
    public double MinGeometrySize
    {
        // Reads the wrapped series, not the Avalonia store, so it shows the last value
        // MapChangeToBaseType copied over.
        get => _baseType.MinGeometrySize;
        // SetValue stores the value and raises OnPropertyChanged, which copies it to the wrapped
        // series. Setting the same value again does not reach the wrapped series a second time.
        set => SetValue(MinGeometrySizeProperty, value);
    }

    /// <summary>
    /// Gets or sets the size of the point geometry.
    /// </summary>
    public double GeometrySize
    {
        // For example, after GeometrySize = 30 the store holds 30.0, the switch case unboxes it
        // and assigns it to the wrapped series, and this getter then returns 30.
        get => _baseType.GeometrySize;
        // Every public property below follows the same pattern: the setter stores the value and
        // the getter reads the wrapped series.
        set => SetValue(GeometrySizeProperty, value);
    }

    /// <summary>
    /// Gets or sets a value setting if error bars should be shown.
    /// </summary>
    public bool ShowError
    {
        // When false, the wrapped series receives false through the ShowError case of the switch.
        get => _baseType.ShowError;
        set => SetValue(ShowErrorProperty, value);
    }

    /// <summary>
    /// Gets or sets the error paint.
    /// </summary>
    public Paint ErrorPaint
    {
        // Routed through ErrorPaintProperty, whose default comes from a fresh ScatterSeries.
        get => _baseType.ErrorPaint;
        set => SetValue(ErrorPaintProperty, value);
    }

    /// <summary>
    /// Gets or sets the stack group.
    /// </summary>
    public int? StackGroup
    {
        // Nullable, so clearing it passes null through the unboxing cast to the wrapped series.
        get => _baseType.StackGroup;
        set => SetValue(StackGroupProperty, value);
    }

    /// <inheritdoc cref="StrokedAndFillChartElement{TCanvas}.Stroke"/>
    public Paint? Stroke
    {
        // Both paints are nullable, and a null written here reaches the wrapped series as null.
        get => _baseType.Stroke;
        set => SetValue(StrokeProperty, value);
    }

    /// <inheritdoc cref="StrokedAndFillChartElement{TCanvas}.Fill"/>
    public Paint? Fill
    {
        get => _baseType.Fill;
        set => SetValue(FillProperty, value);
    }

    /// <inheritdoc cref="CartesianSeries{TModel, TVisual, TLabel}.ScalesXAt"/>
    public int ScalesXAt
    {
        // The value is copied as a plain int, with no range check in this class.
        get => _baseType.ScalesXAt;
        set => SetValue(ScalesXAtProperty, value);
    }

    /// <inheritdoc cref="CartesianSeries{TModel, TVisual, TLabel}.ScalesYAt"/>
    public int ScalesYAt
    {
        get => _baseType.ScalesYAt;
        set => SetValue(ScalesYAtProperty, value);
    }

    /// <inheritdoc cref="CartesianSeries{TModel, TVisual, TLabel}.DataLabelsPosition"/>
    public DataLabelsPosition DataLabelsPosition
    {
        get => _baseType.DataLabelsPosition;
        // The enum value is unboxed and assigned as it is.
        set => SetValue(DataLabelsPositionProperty, value);
    }

    /// <inheritdoc cref="CartesianSeries{TModel, TVisual, TLabel}.DataLabelsTranslate"/>
    public LvcPoint? DataLabelsTranslate
    {
        // Nullable point, so null is a legal value and is copied unchanged.
        get => _baseType.DataLabelsTranslate;
        set => SetValue(DataLabelsTranslateProperty, value);
    }

    /// <inheritdoc cref="CartesianSeries{TModel, TVisual, TLabel}.XToolTipLabelFormatter"/>
    public Func<ChartPoint, string>? XToolTipLabelFormatter
    {
        // The cast through object lets the series' typed delegate be returned as the untyped
        // signature. A null passes, but a non-null delegate of an incompatible type throws
        // InvalidCastException.
        get => (Func<ChartPoint, string>?)(object?)_baseType.XToolTipLabelFormatter;
        // Stored in the untyped form. MapChangeToBaseType later casts it to the series' typed
        // delegate.
        set => SetValue(XToolTipLabelFormatterProperty, value);
    }

    /// <inheritdoc cref="CartesianSeries{TModel, TVisual, TLabel}.YToolTipLabelFormatter"/>
    public Func<ChartPoint, string>? YToolTipLabelFormatter
    {
        // Same cast as the X formatter getter: a null passes, and a delegate that cannot be cast
        // throws InvalidCastException.
        get => (Func<ChartPoint, string>?)(object?)_baseType.YToolTipLabelFormatter;
        // Goes through the typed cast in the YToolTipLabelFormatter case when the change is
        // mapped.
        set => SetValue(YToolTipLabelFormatterProperty, value);
    }

    /// <inheritdoc cref="CartesianSeries{TModel, TVisual, TLabel}.ClippingMode"/>
    public ClipMode ClippingMode
    {
        get => _baseType.ClippingMode;
        // Unboxed to ClipMode in the switch.
        set => SetValue(ClippingModeProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.SeriesProperties"/>
    public SeriesProperties SeriesProperties
    {
        get => _baseType.SeriesProperties;
        // Mapped by the SeriesProperties case of the switch.
        set => SetValue(SeriesPropertiesProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.Name"/>
    public string? SeriesName
    {
        // Backed by the wrapped series' Name. The explicit ISeries.Name setter writes this
        // object's Name member instead, not this property.
        get => _baseType.Name;
        set => SetValue(SeriesNameProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.Values"/>
    public object? Values
    {
        // Returns whatever the wrapped series now holds after ValuesMap has run.
        get => _baseType.Values;
        // The stored object is handed to ValuesMap rather than assigned directly.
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
        // A null mapping passes through the switch unchanged, because that cast has no
        // null-forgiving operator and needs none.
        get => _baseType.Mapping;
        set => SetValue(MappingProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.GeometrySvg"/>
    public string? GeometrySvg
    {
        // The string is copied as it is, and null is allowed.
        get => _baseType.GeometrySvg;
        set => SetValue(GeometrySvgProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ZIndex"/>
    public int ZIndex
    {
        get => _baseType.ZIndex;
        set => SetValue(ZIndexProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.DataLabelsFormatter"/>
    public Func<ChartPoint, string>? DataLabelsFormatter
    {
        // Same typed delegate cast as the tooltip formatters, applied in the DataLabelsFormatter
        // case.
        get => (Func<ChartPoint, string>?)(object?)_baseType.DataLabelsFormatter;
        set => SetValue(DataLabelsFormatterProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.IsHoverable"/>
    public bool IsHoverable
    {
        get => _baseType.IsHoverable;
        set => SetValue(IsHoverableProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.IsVisibleAtLegend"/>
    public bool IsVisibleAtLegend
    {
        get => _baseType.IsVisibleAtLegend;
        set => SetValue(IsVisibleAtLegendProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.DataPadding"/>
    public LvcPoint DataPadding
    {
        get => _baseType.DataPadding;
        set => SetValue(DataPaddingProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.AnimationsSpeed"/>
    public TimeSpan? AnimationsSpeed
    {
        // A null here is copied to the wrapped series as null.
        get => _baseType.AnimationsSpeed;
        set => SetValue(AnimationsSpeedProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.EasingFunction"/>
    public Func<float, float>? EasingFunction
    {
        // Delegate copied by reference, and null is allowed.
        get => _baseType.EasingFunction;
        set => SetValue(EasingFunctionProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.MiniatureShapeSize"/>
    public double MiniatureShapeSize
    {
        get => _baseType.MiniatureShapeSize;
        set => SetValue(MiniatureShapeSizeProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.MiniatureStrokeThickness"/>
    public double MiniatureStrokeThickness
    {
        get => _baseType.MiniatureStrokeThickness;
        set => SetValue(MiniatureStrokeThicknessProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ShowDataLabels"/>
    public bool ShowDataLabels
    {
        get => _baseType.ShowDataLabels;
        set => SetValue(ShowDataLabelsProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.DataLabelsPaint"/>
    public Paint? DataLabelsPaint
    {
        // Nullable paint. Null clears the label paint on the wrapped series.
        get => _baseType.DataLabelsPaint;
        set => SetValue(DataLabelsPaintProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.DataLabelsSize"/>
    public double DataLabelsSize
    {
        get => _baseType.DataLabelsSize;
        set => SetValue(DataLabelsSizeProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.DataLabelsRotation"/>
    public double DataLabelsRotation
    {
        get => _baseType.DataLabelsRotation;
        set => SetValue(DataLabelsRotationProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.DataLabelsPadding"/>
    public Padding DataLabelsPadding
    {
        // Padding is copied in its own type.
        get => _baseType.DataLabelsPadding;
        set => SetValue(DataLabelsPaddingProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.DataLabelsMaxWidth"/>
    public double DataLabelsMaxWidth
    {
        get => _baseType.DataLabelsMaxWidth;
        set => SetValue(DataLabelsMaxWidthProperty, value);
    }

    /// <inheritdoc cref="ChartElement{TCanvas}.Tag"/>
    public object? Tag
    {
        // Any object, including null, is copied without a cast.
        get => _baseType.Tag;
        set => SetValue(TagProperty, value);
    }

    /// <inheritdoc cref="ChartElement{TCanvas}.IsVisible"/>
    public bool IsVisible
    {
        // Mapped through the IsVisible case, so it sets the wrapped series' visibility.
        get => _baseType.IsVisible;
        set => SetValue(IsVisibleProperty, value);
    }

    #endregion

    #region events

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.PointMeasured"/>
    public event Action<ChartPoint<TModel, TVisual, TLabel>> PointMeasured
    {
        // Handlers attach directly to the wrapped series and work independently of
        // PointMeasuredCommand, so both can run for the same point.
        add => _baseType.PointMeasured += value;
        remove => _baseType.PointMeasured -= value;
    }

    /// <inheritdoc cref="PointMeasured"/>
    public ICommand? PointMeasuredCommand
    {
        // Unlike the other getters, this one reads the Avalonia store, because the wrapped series
        // has no command member to read from.
        get => (ICommand?)GetValue(PointMeasuredCommandProperty);
        // The first change of this property attaches the forwarding handler. Later changes only
        // swap the command that handler reads.
        set => SetValue(PointMeasuredCommandProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.PointCreated"/>
    public event Action<ChartPoint<TModel, TVisual, TLabel>> PointCreated
    {
        // Forwards subscription to the wrapped series, so handlers receive the series' typed
        // point.
        add => _baseType.PointCreated += value;
        remove => _baseType.PointCreated -= value;
    }

    /// <inheritdoc cref="PointCreated"/>
    public ICommand? PointCreatedCommand
    {
        get => (ICommand?)GetValue(PointCreatedCommandProperty);
        set => SetValue(PointCreatedCommandProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.DataPointerDown"/>
    public event LiveChartsCore.Kernel.Events.ChartPointsHandler<TModel, TVisual, TLabel>? DataPointerDown
    {
        // DataPointerDown passes the chart view and the set of points. The matching command
        // receives both packed into one parameter object.
        add => _baseType.DataPointerDown += value;
        remove => _baseType.DataPointerDown -= value;
    }

    /// <inheritdoc cref="DataPointerDown"/>
    public ICommand? DataPointerDownCommand
    {
        get => (ICommand?)GetValue(DataPointerDownCommandProperty);
        set => SetValue(DataPointerDownCommandProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ChartPointPointerHover"/>
    public event LiveChartsCore.Kernel.Events.ChartPointHandler<TModel, TVisual, TLabel>? ChartPointPointerHover
    {
        // Hover handlers get the view and a single typed point. The command receives the same pair
        // as one parameter.
        add => _baseType.ChartPointPointerHover += value;
        remove => _baseType.ChartPointPointerHover -= value;
    }

    /// <inheritdoc cref="ChartPointPointerHover"/>
    public ICommand? ChartPointPointerHoverCommand
    {
        get => (ICommand?)GetValue(ChartPointPointerHoverCommandProperty);
        set => SetValue(ChartPointPointerHoverCommandProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ChartPointPointerHoverLost"/>
    public event LiveChartsCore.Kernel.Events.ChartPointHandler<TModel, TVisual, TLabel>? ChartPointPointerHoverLost
    {
        // Forwarded unchanged, and independent of ChartPointPointerHoverLostCommand.
        add => _baseType.ChartPointPointerHoverLost += value;
        remove => _baseType.ChartPointPointerHoverLost -= value;
    }

    /// <inheritdoc cref="ChartPointPointerHoverLost"/>
    public ICommand? ChartPointPointerHoverLostCommand
    {
        get => (ICommand?)GetValue(ChartPointPointerHoverLostCommandProperty);
        set => SetValue(ChartPointPointerHoverLostCommandProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ChartPointPointerDown"/>
    public event LiveChartsCore.Kernel.Events.ChartPointHandler<TModel, TVisual, TLabel>? ChartPointPointerDown
    {
        // Subscription is stored on the wrapped series, so removal must also happen through this
        // accessor or the wrapped series.
        add => _baseType.ChartPointPointerDown += value;
        remove => _baseType.ChartPointPointerDown -= value;
    }

    /// <inheritdoc cref="ChartPointPointerDown"/>
    public ICommand? ChartPointPointerDownCommand
    {
        get => (ICommand?)GetValue(ChartPointPointerDownCommandProperty);
        set => SetValue(ChartPointPointerDownCommandProperty, value);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.PropertyChanged"/>
    public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged
    {
        // Handlers subscribe to the wrapped series, so the sender they see is whatever that series
        // passes when it raises the event.
        add => _baseType.PropertyChanged += value;
        remove => _baseType.PropertyChanged -= value;
    }

    /// <inheritdoc cref="PropertyChanged"/>
    public ICommand? PropertyChangedCommand
    {
        get => (ICommand?)GetValue(PropertyChangedCommandProperty);
        set => SetValue(PropertyChangedCommandProperty, value);
    }

    #endregion

    /// <inheritdoc cref="CoreScatterSeries{TModel, TVisual, TLabel, TErrorGeometry}.Invalidate(Chart{TDrawingContext})"/>
    public void Invalidate(Chart chart)
    {
        // Forwards invalidation so the wrapped series measures and draws itself for the given
        // chart.
        _baseType.Invalidate(chart);
    }

    /// <inheritdoc cref="CoreScatterSeries{TModel, TVisual, TLabel, TErrorGeometry}.GetBounds(Chart{TDrawingContext}, IAxis{TDrawingContext}, IAxis{TDrawingContext})"/>
    public SeriesBounds GetBounds(Chart chart, ICartesianAxis secondaryAxis, ICartesianAxis primaryAxis)
    {
        // Arguments keep their order: secondary axis first, then primary.
        return _baseType.GetBounds(chart, secondaryAxis, primaryAxis);
    }

    /// <inheritdoc cref="CoreScatterSeries{TModel, TVisual, TLabel, TErrorGeometry}.GetMiniatureGeometry(ChartPoint)"/>
    public IDrawnElement GetMiniatureGeometry(ChartPoint point)
    {
        // Produces the legend or tooltip shape from the wrapped series' settings, such as
        // MiniatureShapeSize.
        return _baseType.GetMiniatureGeometry(point);
    }

    /// <inheritdoc cref="CoreScatterSeries{TModel, TVisual, TLabel, TErrorGeometry}.GetPrimaryToolTipText(ChartPoint)"/>
    public string GetPrimaryToolTipText(ChartPoint point)
    {
        return _baseType.GetPrimaryToolTipText(point);
    }

    /// <inheritdoc cref="CoreScatterSeries{TModel, TVisual, TLabel, TErrorGeometry}.GetSecondaryToolTipText(ChartPoint)"/>
    public string GetSecondaryToolTipText(ChartPoint point)
    {
        return _baseType.GetSecondaryToolTipText(point);
    }

    /// <inheritdoc cref="CoreScatterSeries{TModel, TVisual, TLabel, TErrorGeometry}.SoftDeleteOrDispose(IChartView{TDrawingContext})"/>
    public void SoftDeleteOrDispose(IChartView chart)
    {
        // Cleanup is delegated, and this wrapper's Avalonia store is left as it is.
        _baseType.SoftDeleteOrDispose(chart);
    }

    /// <inheritdoc cref="CoreScatterSeries{TModel, TVisual, TLabel, TErrorGeometry}.GetStackGroup"/>
    public int GetStackGroup()
    {
        // Returns the wrapped series' stack group as an int.
        return _baseType.GetStackGroup();
    }

    /// <inheritdoc cref="CoreScatterSeries{TModel, TVisual, TLabel, TErrorGeometry}.RestartAnimations"/>
    public void RestartAnimations()
    {
        _baseType.RestartAnimations();
    }

    /// <inheritdoc cref="CoreScatterSeries{TModel, TVisual, TLabel, TErrorGeometry}.GetDataLabelText(ChartPoint)"/>
    public string GetDataLabelText(ChartPoint point)
    {
        return _baseType.GetDataLabelText(point);
    }

    /// <inheritdoc cref="CoreScatterSeries{TModel, TVisual, TLabel, TErrorGeometry}.RemoveFromUI(Chart{TDrawingContext})"/>
    public void RemoveFromUI(Chart chart)
    {
        _baseType.RemoveFromUI(chart);
    }

    /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ConvertToTypedChartPoint(ChartPoint)"/>
    public ChartPoint<TModel, TVisual, TLabel>? ConvertToTypedChartPoint(ChartPoint point)
    {
        // May return null, in which case the null is passed back unchanged.
        return _baseType.ConvertToTypedChartPoint(point);
    }

    /// <inheritdoc cref="CoreScatterSeries{TModel, TVisual, TLabel, TErrorGeometry}.RemoveOldPaints(Chart{TDrawingContext})"/>
    public void RemoveOldPaints(IChartView chart)
    {
        // Delegated so paints replaced on the wrapped series are cleaned up by that series.
        _baseType.RemoveOldPaints(chart);
    }

    /// <summary>
    /// Point fetching, hit testing and pointer callbacks go to the wrapped series through ISeries,
    /// which also reaches explicit implementations.
    /// </summary>
    IEnumerable<ChartPoint> ISeries.Fetch(Chart chart)
    {
        return ((ISeries)_baseType).Fetch(chart);
    }

    /// <summary>
    /// All four arguments pass through, so the wrapped series alone decides which points are hit.
    /// </summary>
    IEnumerable<ChartPoint> ISeries.FindHitPoints(Chart chart, LvcPoint pointerPosition, FindingStrategy strategy, FindPointFor findPointFor)
    {
        return ((ISeries)_baseType).FindHitPoints(chart, pointerPosition, strategy, findPointFor);
    }

    /// <summary>
    /// Pointer enter and leave reach the wrapped series, which raises the hover events that the
    /// command handlers listen to.
    /// </summary>
    void ISeries.OnPointerEnter(ChartPoint point)
    {
        ((ISeries)_baseType).OnPointerEnter(point);
    }

    void ISeries.OnPointerLeft(ChartPoint point)
    {
        ((ISeries)_baseType).OnPointerLeft(point);
    }

    /// <summary>
    /// This call can end in DataPointerDown being raised, which reaches DataPointerDownCommand once
    /// its handler is attached.
    /// </summary>
    void ISeries.OnDataPointerDown(IChartView chart, IEnumerable<ChartPoint> points, LvcPoint pointer)
    {
        ((ISeries)_baseType).OnDataPointerDown(chart, points, pointer);
    }

    /// <inheritdoc cref="AvaloniaObject.OnPropertyChanged"/>
    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        // Base handling runs first. At this point GetValue already returns the new value, which
        // the mapping reads back.
        base.OnPropertyChanged(change);

        // Every property change on this object arrives here, including values inherited through
        // the tree because the properties are registered with inherits set. A value set on an
        // ancestor therefore also reaches the wrapped series.
        MapChangeToBaseType(change.Property.Name);
    }

    /// <summary>
    /// The default null name matches no case, so calling this without an argument changes nothing.
    /// </summary>
    private void MapChangeToBaseType(string? propertyName = null)
    {
        // The case labels and the registrations both use nameof, so a property's registered name
        // must match its label. Names with no case, such as properties declared by base classes,
        // fall through with no effect.
        switch (propertyName)
        {
            case nameof(MinGeometrySize):
                // Unboxing cast. The null-forgiving operator only silences the compiler, so a null
                // stored in a double property would throw NullReferenceException here.
                _baseType.MinGeometrySize = (double)GetValue(MinGeometrySizeProperty)!;
                break;
            case nameof(GeometrySize):
                _baseType.GeometrySize = (double)GetValue(GeometrySizeProperty)!;
                break;
            case nameof(ShowError):
                _baseType.ShowError = (bool)GetValue(ShowErrorProperty)!;
                break;
            case nameof(ErrorPaint):
                _baseType.ErrorPaint = (Paint)GetValue(ErrorPaintProperty)!;
                break;
            case nameof(StackGroup):
                // Unboxing to int? turns a stored null into a null stack group.
                _baseType.StackGroup = (int?)GetValue(StackGroupProperty)!;
                break;
            case nameof(Stroke):
                _baseType.Stroke = (Paint?)GetValue(StrokeProperty)!;
                break;
            case nameof(Fill):
                _baseType.Fill = (Paint?)GetValue(FillProperty)!;
                break;
            case nameof(ScalesXAt):
                _baseType.ScalesXAt = (int)GetValue(ScalesXAtProperty)!;
                break;
            case nameof(ScalesYAt):
                _baseType.ScalesYAt = (int)GetValue(ScalesYAtProperty)!;
                break;
            case nameof(DataLabelsPosition):
                _baseType.DataLabelsPosition = (DataLabelsPosition)GetValue(DataLabelsPositionProperty)!;
                break;
            case nameof(DataLabelsTranslate):
                _baseType.DataLabelsTranslate = (LvcPoint?)GetValue(DataLabelsTranslateProperty)!;
                break;
            case nameof(XToolTipLabelFormatter):
                // Converts the untyped stored delegate to the typed one the wrapped series
                // expects. A null passes, and a delegate that is not of that type throws
                // InvalidCastException.
                _baseType.XToolTipLabelFormatter = (Func<ChartPoint<TModel, TVisual, TLabel>, string>)GetValue(XToolTipLabelFormatterProperty)!;
                break;
            case nameof(YToolTipLabelFormatter):
                _baseType.YToolTipLabelFormatter = (Func<ChartPoint<TModel, TVisual, TLabel>, string>)GetValue(YToolTipLabelFormatterProperty)!;
                break;
            case nameof(ClippingMode):
                _baseType.ClippingMode = (ClipMode)GetValue(ClippingModeProperty)!;
                break;
            case nameof(SeriesProperties):
                _baseType.SeriesProperties = (SeriesProperties)GetValue(SeriesPropertiesProperty)!;
                break;
            case nameof(SeriesName):
                // Copies SeriesName into the wrapped series' Name.
                _baseType.Name = (string?)GetValue(SeriesNameProperty)!;
                break;
            case nameof(Values):
                // Values is the only property not assigned directly. ValuesMap receives the raw
                // stored object.
                ValuesMap(GetValue(ValuesProperty)!);
                break;
            case nameof(Pivot):
                _baseType.Pivot = (double)GetValue(PivotProperty)!;
                break;
            case nameof(Mapping):
                // No null-forgiving operator is needed: the cast to a nullable delegate lets null
                // clear the mapping.
                _baseType.Mapping = (Func<TModel, int, Coordinate>?)GetValue(MappingProperty);
                break;
            case nameof(GeometrySvg):
                _baseType.GeometrySvg = (string?)GetValue(GeometrySvgProperty)!;
                break;
            case nameof(ZIndex):
                _baseType.ZIndex = (int)GetValue(ZIndexProperty)!;
                break;
            case nameof(DataLabelsFormatter):
                // Same typed delegate cast as the tooltip formatters, with the same null and type
                // behavior.
                _baseType.DataLabelsFormatter = (Func<ChartPoint<TModel, TVisual, TLabel>, string>)GetValue(DataLabelsFormatterProperty)!;
                break;
            case nameof(IsHoverable):
                _baseType.IsHoverable = (bool)GetValue(IsHoverableProperty)!;
                break;
            case nameof(IsVisibleAtLegend):
                _baseType.IsVisibleAtLegend = (bool)GetValue(IsVisibleAtLegendProperty)!;
                break;
            case nameof(DataPadding):
                _baseType.DataPadding = (LvcPoint)GetValue(DataPaddingProperty)!;
                break;
            case nameof(AnimationsSpeed):
                // The nullable unboxing keeps null as a valid speed value.
                _baseType.AnimationsSpeed = (TimeSpan?)GetValue(AnimationsSpeedProperty);
                break;
            case nameof(EasingFunction):
                _baseType.EasingFunction = (Func<float, float>?)GetValue(EasingFunctionProperty);
                break;
            case nameof(MiniatureShapeSize):
                _baseType.MiniatureShapeSize = (double)GetValue(MiniatureShapeSizeProperty)!;
                break;
            case nameof(MiniatureStrokeThickness):
                _baseType.MiniatureStrokeThickness = (double)GetValue(MiniatureStrokeThicknessProperty)!;
                break;
            case nameof(ShowDataLabels):
                _baseType.ShowDataLabels = (bool)GetValue(ShowDataLabelsProperty)!;
                break;
            case nameof(DataLabelsPaint):
                _baseType.DataLabelsPaint = (Paint?)GetValue(DataLabelsPaintProperty);
                break;
            case nameof(DataLabelsSize):
                _baseType.DataLabelsSize = (double)GetValue(DataLabelsSizeProperty)!;
                break;
            case nameof(DataLabelsRotation):
                _baseType.DataLabelsRotation = (double)GetValue(DataLabelsRotationProperty)!;
                break;
            case nameof(DataLabelsPadding):
                _baseType.DataLabelsPadding = (Padding)GetValue(DataLabelsPaddingProperty)!;
                break;
            case nameof(DataLabelsMaxWidth):
                _baseType.DataLabelsMaxWidth = (double)GetValue(DataLabelsMaxWidthProperty)!;
                break;
            case nameof(Tag):
                // Tag needs no cast because the wrapped member takes any object.
                _baseType.Tag = GetValue(TagProperty)!;
                break;
            case nameof(IsVisible):
                _baseType.IsVisible = (bool)GetValue(IsVisibleProperty)!;
                break;
            case nameof(PointMeasuredCommand):
                // Guards against attaching a second handler. For example, setting command A and
                // then command B reaches here twice, but only the first change subscribes. The
                // handler then runs B.
                if (_setCommands.Contains(nameof(PointMeasuredCommand))) break;
                _setCommands.Add(nameof(PointMeasuredCommand));
                // The lambda reads PointMeasuredCommand each time the event fires. A null command
                // or CanExecute returning false makes it return without executing.
                _baseType.PointMeasured +=
                    (point) => { if (PointMeasuredCommand?.CanExecute(point) != true) return; PointMeasuredCommand.Execute(point); };
                break;
            case nameof(PointCreatedCommand):
                if (_setCommands.Contains(nameof(PointCreatedCommand))) break;
                _setCommands.Add(nameof(PointCreatedCommand));
                // Same one-time subscription as PointMeasuredCommand, passing the created point as
                // the command parameter.
                _baseType.PointCreated +=
                    (point) => { if (PointCreatedCommand?.CanExecute(point) != true) return; PointCreatedCommand.Execute(point); };
                break;
            case nameof(DataPointerDownCommand):
                if (_setCommands.Contains(nameof(DataPointerDownCommand))) break;
                _setCommands.Add(nameof(DataPointerDownCommand));
                // ICommand takes a single parameter, so the view and the point collection are
                // combined with CommandParameters.Create before CanExecute and Execute see them.
                _baseType.DataPointerDown +=
                    (arg0, arg1) => { var arg = CommandParameters.Create<IChartView, IEnumerable<ChartPoint<TModel, TVisual, TLabel>>>(arg0, arg1); if (DataPointerDownCommand?.CanExecute(arg) != true) return; DataPointerDownCommand.Execute(arg); };
                break;
            case nameof(ChartPointPointerHoverCommand):
                if (_setCommands.Contains(nameof(ChartPointPointerHoverCommand))) break;
                _setCommands.Add(nameof(ChartPointPointerHoverCommand));
                // The view and the hovered point are packed the same way. Clearing the command
                // later silences the handler without removing it.
                _baseType.ChartPointPointerHover +=
                    (arg0, arg1) => { var arg = CommandParameters.Create<IChartView, ChartPoint<TModel, TVisual, TLabel>>(arg0, arg1); if (ChartPointPointerHoverCommand?.CanExecute(arg) != true) return; ChartPointPointerHoverCommand.Execute(arg); };
                break;
            case nameof(ChartPointPointerHoverLostCommand):
                if (_setCommands.Contains(nameof(ChartPointPointerHoverLostCommand))) break;
                _setCommands.Add(nameof(ChartPointPointerHoverLostCommand));
                // Mirrors the hover case for the hover-lost event, with its own entry in the guard
                // set.
                _baseType.ChartPointPointerHoverLost +=
                    (arg0, arg1) => { var arg = CommandParameters.Create<IChartView, ChartPoint<TModel, TVisual, TLabel>>(arg0, arg1); if (ChartPointPointerHoverLostCommand?.CanExecute(arg) != true) return; ChartPointPointerHoverLostCommand.Execute(arg); };
                break;
            case nameof(ChartPointPointerDownCommand):
                if (_setCommands.Contains(nameof(ChartPointPointerDownCommand))) break;
                _setCommands.Add(nameof(ChartPointPointerDownCommand));
                // Packs the view and the pressed point into one parameter for
                // ChartPointPointerDownCommand.
                _baseType.ChartPointPointerDown +=
                    (arg0, arg1) => { var arg = CommandParameters.Create<IChartView, ChartPoint<TModel, TVisual, TLabel>>(arg0, arg1); if (ChartPointPointerDownCommand?.CanExecute(arg) != true) return; ChartPointPointerDownCommand.Execute(arg); };
                break;
            case nameof(PropertyChangedCommand):
                if (_setCommands.Contains(nameof(PropertyChangedCommand))) break;
                _setCommands.Add(nameof(PropertyChangedCommand));
                // The sender and the event args are combined into one parameter. The
                // null-forgiving operator on the sender only suppresses the compiler warning.
                _baseType.PropertyChanged +=
                    (arg0, arg1) => { var arg = CommandParameters.Create<object, System.ComponentModel.PropertyChangedEventArgs>(arg0!, arg1); if (PropertyChangedCommand?.CanExecute(arg) != true) return; PropertyChangedCommand.Execute(arg); };
                break;
        }
    }
}
