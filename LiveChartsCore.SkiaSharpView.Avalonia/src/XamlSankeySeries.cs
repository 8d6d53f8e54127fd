using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Input;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using LiveChartsCore.Defaults;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Events;
using LiveChartsCore.Kernel.Providers;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.Painting;
using LiveChartsCore.Generators;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.VisualStates;

namespace LiveChartsCore.SkiaSharpView.Avalonia;

/// <summary>
/// Defines a sankey series implementation for avalonia.
/// </summary>
/// <typeparam name="TModel">The type of the model.</typeparam>
/// <typeparam name="TVisual">The type of the visual.</typeparam>
/// <typeparam name="TLabel">The type of the label.</typeparam>
[XamlClass(
    typeof(SankeySeries<,,>),
    TVisual = typeof(ColoredRoundedRectangleGeometry),
    TModel = typeof(SankeyNode))]
public class XamlSankeySeries<TModel, TVisual, TLabel> : XamlSeries, ISankeySeries, IInternalSeries,
    IXamlWrapper<SankeySeries<TModel, TVisual, TLabel>>
    where TModel : class
    where TVisual : BoundedDrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
{
    /// <summary>
    /// This is the drawing series that this control stands in for. Data property getters read from
    /// it, not from the Avalonia value store, and setters write only the Avalonia property; a value
    /// reaches this instance only through OnPropertyChanged. Defaults for the Avalonia properties
    /// come from another instance built the same way, so an unset property and this instance start
    /// out agreeing. That matters because Avalonia raises no change for a default value, so nothing
    /// would copy it over.
    /// </summary>
    private readonly SankeySeries<TModel, TVisual, TLabel> _baseType = new();
    /// <summary>
    /// Static field initializers run in the order they are written, so this instance must stay
    /// above every ...Property field that follows. Each registration reads its default from it, and
    /// moving it lower would leave it null while those fields initialize, making the type
    /// initializer throw. Because the field is static in a generic class, there is one instance per
    /// closed set of type arguments. It is used only to read defaults.
    /// </summary>
    private static readonly SankeySeries<TModel, TVisual, TLabel> _defaultSankeySeries = new();

    /// <summary>Identifies the <see cref="Fill"/> property.</summary>
    public static readonly AvaloniaProperty<Paint?> FillProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, Paint?>(
            nameof(Fill), _defaultSankeySeries.Fill, inherits: true);

    /// <summary>Identifies the <see cref="Stroke"/> property.</summary>
    public static readonly AvaloniaProperty<Paint?> StrokeProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, Paint?>(
            nameof(Stroke), _defaultSankeySeries.Stroke, inherits: true);

    /// <summary>Identifies the <see cref="LinkFill"/> property.</summary>
    public static readonly AvaloniaProperty<Paint?> LinkFillProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, Paint?>(
            nameof(LinkFill), _defaultSankeySeries.LinkFill, inherits: true);

    /// <summary>Identifies the <see cref="NodeWidth"/> property.</summary>
    public static readonly AvaloniaProperty<double> NodeWidthProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, double>(
            nameof(NodeWidth), _defaultSankeySeries.NodeWidth, inherits: true);

    /// <summary>Identifies the <see cref="NodePadding"/> property.</summary>
    public static readonly AvaloniaProperty<double> NodePaddingProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, double>(
            nameof(NodePadding), _defaultSankeySeries.NodePadding, inherits: true);

    /// <summary>Identifies the <see cref="NodeCornerRadius"/> property.</summary>
    public static readonly AvaloniaProperty<double> NodeCornerRadiusProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, double>(
            nameof(NodeCornerRadius), _defaultSankeySeries.NodeCornerRadius, inherits: true);

    /// <summary>Identifies the <see cref="LayoutIterations"/> property.</summary>
    public static readonly AvaloniaProperty<int> LayoutIterationsProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, int>(
            nameof(LayoutIterations), _defaultSankeySeries.LayoutIterations, inherits: true);

    /// <summary>Identifies the <see cref="NodeLabelPosition"/> property.</summary>
    public static readonly AvaloniaProperty<SankeyLabelPosition> NodeLabelPositionProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, SankeyLabelPosition>(
            nameof(NodeLabelPosition), _defaultSankeySeries.NodeLabelPosition, inherits: true);

    /// <summary>Identifies the <see cref="Layout"/> property.</summary>
    public static readonly AvaloniaProperty<SankeyLayoutKind> LayoutProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, SankeyLayoutKind>(
            nameof(Layout), _defaultSankeySeries.Layout, inherits: true);

    /// <summary>Identifies the <see cref="ArcSpanDegrees"/> property.</summary>
    public static readonly AvaloniaProperty<double> ArcSpanDegreesProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, double>(
            nameof(ArcSpanDegrees), _defaultSankeySeries.ArcSpanDegrees, inherits: true);

    /// <summary>Identifies the <see cref="NodeColorMapper"/> property.</summary>
    public static readonly AvaloniaProperty<Func<TModel, LvcColor>?> NodeColorMapperProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, Func<TModel, LvcColor>?>(
            nameof(NodeColorMapper), _defaultSankeySeries.NodeColorMapper, inherits: true);

    /// <summary>Identifies the <see cref="LinkColorMapper"/> property.</summary>
    public static readonly AvaloniaProperty<Func<SankeyLink<TModel>, LvcColor>?> LinkColorMapperProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, Func<SankeyLink<TModel>, LvcColor>?>(
            nameof(LinkColorMapper), _defaultSankeySeries.LinkColorMapper, inherits: true);

    /// <summary>Identifies the <see cref="Links"/> property.</summary>
    public static readonly AvaloniaProperty<IEnumerable<SankeyLink<TModel>>?> LinksProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, IEnumerable<SankeyLink<TModel>>?>(
            nameof(Links), _defaultSankeySeries.Links, inherits: true);

    /// <summary>Identifies the <see cref="LabelMapper"/> property.</summary>
    public static readonly AvaloniaProperty<Func<TModel, string>?> LabelMapperProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, Func<TModel, string>?>(
            nameof(LabelMapper), _defaultSankeySeries.LabelMapper, inherits: true);

    /// <summary>Identifies the <see cref="ToolTipLabelFormatter"/> property.</summary>
    public static readonly AvaloniaProperty<Func<ChartPoint, string>?> ToolTipLabelFormatterProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, Func<ChartPoint, string>?>(
            nameof(ToolTipLabelFormatter),
            (Func<ChartPoint, string>?)(object?)_defaultSankeySeries.ToolTipLabelFormatter,
            inherits: true);

    /// <summary>Identifies the <see cref="SeriesProperties"/> property.</summary>
    public static readonly AvaloniaProperty<SeriesProperties> SeriesPropertiesProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, SeriesProperties>(
            nameof(SeriesProperties), _defaultSankeySeries.SeriesProperties, inherits: true);

    /// <summary>Identifies the <see cref="SeriesName"/> property.</summary>
    public static readonly AvaloniaProperty<string?> SeriesNameProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, string?>(
            nameof(SeriesName), _defaultSankeySeries.Name, inherits: true);

    /// <summary>Identifies the <see cref="Values"/> property.</summary>
    public static readonly AvaloniaProperty<object?> ValuesProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, object?>(
            nameof(Values), _defaultSankeySeries.Values, inherits: true);

    /// <summary>Identifies the <see cref="Pivot"/> property.</summary>
    public static readonly AvaloniaProperty<double> PivotProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, double>(
            nameof(Pivot), _defaultSankeySeries.Pivot, inherits: true);

    /// <summary>Identifies the <see cref="Mapping"/> property.</summary>
    public static readonly AvaloniaProperty<Func<TModel, int, Coordinate>?> MappingProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, Func<TModel, int, Coordinate>?>(
            nameof(Mapping), _defaultSankeySeries.Mapping, inherits: true);

    /// <summary>Identifies the <see cref="GeometrySvg"/> property.</summary>
    public static readonly AvaloniaProperty<string?> GeometrySvgProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, string?>(
            nameof(GeometrySvg), _defaultSankeySeries.GeometrySvg, inherits: true);

    /// <summary>Identifies the <see cref="ZIndex"/> property.</summary>
    public static readonly AvaloniaProperty<int> ZIndexProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, int>(
            nameof(ZIndex), _defaultSankeySeries.ZIndex, inherits: true);

    /// <summary>Identifies the <see cref="DataLabelsFormatter"/> property.</summary>
    public static readonly AvaloniaProperty<Func<ChartPoint, string>?> DataLabelsFormatterProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, Func<ChartPoint, string>?>(
            nameof(DataLabelsFormatter),
            (Func<ChartPoint, string>?)(object?)_defaultSankeySeries.DataLabelsFormatter,
            inherits: true);

    /// <summary>Identifies the <see cref="IsHoverable"/> property.</summary>
    public static readonly AvaloniaProperty<bool> IsHoverableProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, bool>(
            nameof(IsHoverable), _defaultSankeySeries.IsHoverable, inherits: true);

    /// <summary>Identifies the <see cref="IsVisibleAtLegend"/> property.</summary>
    public static readonly AvaloniaProperty<bool> IsVisibleAtLegendProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, bool>(
            nameof(IsVisibleAtLegend), _defaultSankeySeries.IsVisibleAtLegend, inherits: true);

    /// <summary>Identifies the <see cref="DataPadding"/> property.</summary>
    public static readonly AvaloniaProperty<LvcPoint> DataPaddingProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, LvcPoint>(
            nameof(DataPadding), _defaultSankeySeries.DataPadding, inherits: true);

    /// <summary>Identifies the <see cref="AnimationsSpeed"/> property.</summary>
    public static readonly AvaloniaProperty<TimeSpan?> AnimationsSpeedProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, TimeSpan?>(
            nameof(AnimationsSpeed), _defaultSankeySeries.AnimationsSpeed, inherits: true);

    /// <summary>Identifies the <see cref="EasingFunction"/> property.</summary>
    public static readonly AvaloniaProperty<Func<float, float>?> EasingFunctionProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, Func<float, float>?>(
            nameof(EasingFunction), _defaultSankeySeries.EasingFunction, inherits: true);

    /// <summary>Identifies the <see cref="MiniatureShapeSize"/> property.</summary>
    public static readonly AvaloniaProperty<double> MiniatureShapeSizeProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, double>(
            nameof(MiniatureShapeSize), _defaultSankeySeries.MiniatureShapeSize, inherits: true);

    /// <summary>Identifies the <see cref="MiniatureStrokeThickness"/> property.</summary>
    public static readonly AvaloniaProperty<double> MiniatureStrokeThicknessProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, double>(
            nameof(MiniatureStrokeThickness), _defaultSankeySeries.MiniatureStrokeThickness, inherits: true);

    /// <summary>Identifies the <see cref="ShowDataLabels"/> property.</summary>
    public static readonly AvaloniaProperty<bool> ShowDataLabelsProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, bool>(
            nameof(ShowDataLabels), _defaultSankeySeries.ShowDataLabels, inherits: true);

    /// <summary>Identifies the <see cref="DataLabelsPaint"/> property.</summary>
    public static readonly AvaloniaProperty<Paint?> DataLabelsPaintProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, Paint?>(
            nameof(DataLabelsPaint), _defaultSankeySeries.DataLabelsPaint, inherits: true);

    /// <summary>Identifies the <see cref="DataLabelsSize"/> property.</summary>
    public static readonly AvaloniaProperty<double> DataLabelsSizeProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, double>(
            nameof(DataLabelsSize), _defaultSankeySeries.DataLabelsSize, inherits: true);

    /// <summary>Identifies the <see cref="DataLabelsRotation"/> property.</summary>
    public static readonly AvaloniaProperty<double> DataLabelsRotationProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, double>(
            nameof(DataLabelsRotation), _defaultSankeySeries.DataLabelsRotation, inherits: true);

    /// <summary>Identifies the <see cref="DataLabelsPadding"/> property.</summary>
    public static readonly AvaloniaProperty<Padding> DataLabelsPaddingProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, Padding>(
            nameof(DataLabelsPadding), _defaultSankeySeries.DataLabelsPadding, inherits: true);

    /// <summary>Identifies the <see cref="DataLabelsMaxWidth"/> property.</summary>
    public static readonly AvaloniaProperty<double> DataLabelsMaxWidthProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, double>(
            nameof(DataLabelsMaxWidth), _defaultSankeySeries.DataLabelsMaxWidth, inherits: true);

    /// <summary>Identifies the <see cref="Tag"/> property.</summary>
    public static readonly AvaloniaProperty<object?> TagProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, object?>(
            nameof(Tag), _defaultSankeySeries.Tag, inherits: true);

    /// <summary>Identifies the <see cref="IsVisible"/> property.</summary>
    public static readonly AvaloniaProperty<bool> IsVisibleProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, bool>(
            nameof(IsVisible), _defaultSankeySeries.IsVisible, inherits: true);

    /// <summary>Identifies the <see cref="PointMeasuredCommand"/> property.</summary>
    public static readonly AvaloniaProperty<ICommand?> PointMeasuredCommandProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, ICommand?>(
            nameof(PointMeasuredCommand), null, inherits: true);

    /// <summary>Identifies the <see cref="PointCreatedCommand"/> property.</summary>
    public static readonly AvaloniaProperty<ICommand?> PointCreatedCommandProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, ICommand?>(
            nameof(PointCreatedCommand), null, inherits: true);

    /// <summary>Identifies the <see cref="DataPointerDownCommand"/> property.</summary>
    public static readonly AvaloniaProperty<ICommand?> DataPointerDownCommandProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, ICommand?>(
            nameof(DataPointerDownCommand), null, inherits: true);

    /// <summary>Identifies the <see cref="ChartPointPointerHoverCommand"/> property.</summary>
    public static readonly AvaloniaProperty<ICommand?> ChartPointPointerHoverCommandProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, ICommand?>(
            nameof(ChartPointPointerHoverCommand), null, inherits: true);

    /// <summary>Identifies the <see cref="ChartPointPointerHoverLostCommand"/> property.</summary>
    public static readonly AvaloniaProperty<ICommand?> ChartPointPointerHoverLostCommandProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, ICommand?>(
            nameof(ChartPointPointerHoverLostCommand), null, inherits: true);

    /// <summary>Identifies the <see cref="ChartPointPointerDownCommand"/> property.</summary>
    public static readonly AvaloniaProperty<ICommand?> ChartPointPointerDownCommandProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, ICommand?>(
            nameof(ChartPointPointerDownCommand), null, inherits: true);

    /// <summary>Identifies the <see cref="PropertyChangedCommand"/> property.</summary>
    public static readonly AvaloniaProperty<ICommand?> PropertyChangedCommandProperty =
        AvaloniaProperty.Register<XamlSankeySeries<TModel, TVisual, TLabel>, ICommand?>(
            nameof(PropertyChangedCommand), null, inherits: true);

    /// <inheritdoc />
    protected override ISeries WrappedSeries => _baseType;

    /// <summary>
    /// Gives the wrapped series to code that knows it holds a wrapper and needs the underlying
    /// object.
    /// </summary>
    SankeySeries<TModel, TVisual, TLabel> IXamlWrapper<SankeySeries<TModel, TVisual, TLabel>>.WrappedObject => _baseType;

    /// <summary>
    /// This explicit member goes straight to the wrapped series and skips the Avalonia property
    /// system. No OnPropertyChanged runs, and ToolTipLabelFormatterProperty, its bindings and
    /// styles are left as they were.
    /// </summary>
    Func<ChartPoint, string> ISankeySeries.TooltipLabelFormatter
    {
        get => ((ISankeySeries)_baseType).TooltipLabelFormatter;
        set => ((ISankeySeries)_baseType).TooltipLabelFormatter = value;
    }

    /// <inheritdoc />
    SeriesProperties IInternalSeries.SeriesProperties
    {
        get => ((IInternalSeries)_baseType).SeriesProperties;
        set => ((IInternalSeries)_baseType).SeriesProperties = value;
    }

    /// <summary>
    /// These explicit ISeries members read and write the wrapped series directly. Code holding this
    /// object as ISeries therefore changes Values and DataLabelsFormatter without updating
    /// ValuesProperty, DataLabelsFormatterProperty or anything bound to them.
    /// </summary>
    IEnumerable ISeries.Values { get => ((ISeries)_baseType).Values; set => ((ISeries)_baseType).Values = value; }
    /// <summary>
    /// SeriesId has no Avalonia property, so it lives only on the wrapped series and cannot be
    /// bound.
    /// </summary>
    int ISeries.SeriesId { get => ((ISeries)_baseType).SeriesId; set => ((ISeries)_baseType).SeriesId = value; }
    /// <summary>
    /// Read-only; the answer comes from the wrapped series.
    /// </summary>
    bool ISeries.RequiresFindClosestOnPointerDown => ((ISeries)_baseType).RequiresFindClosestOnPointerDown;
    Func<ChartPoint, string> ISeries.DataLabelsFormatter { get => ((ISeries)_baseType).DataLabelsFormatter; set => ((ISeries)_baseType).DataLabelsFormatter = value; }
    /// <summary>
    /// A name set through ISeries is handed to base.Name. It does not go through
    /// SeriesNameProperty, and that property is what copies a name to the wrapped series in
    /// MapChangeToBaseType.
    /// </summary>
    string ISeries.Name { set => base.Name = value; }

    /// <inheritdoc />
    public DataFactory<TModel> DataFactory => _baseType.DataFactory;

    /// <inheritdoc />
    public VisualStatesDictionary VisualStates => _baseType.VisualStates;

    /// <summary>
    /// Forwarded so that the chart element source reported for this wrapper is the same one the
    /// wrapped series reports.
    /// </summary>
    ChartElement IChartElement.ChartElementSource => ((IChartElement)_baseType).ChartElementSource;

    /// <summary>
    /// Defines the fill of the geometries.
    /// </summary>
    public Paint? Fill
    {
        // Reads the wrapped series. SetValue raises OnPropertyChanged before it returns when the
        // new value becomes the effective one, so a set followed by a get agrees. Setting the
        // value it already holds raises no change and copies nothing.
        get => _baseType.Fill;
        set => SetValue(FillProperty, value);
    }

    /// <summary>
    /// Defines the stroke of the geometries.
    /// </summary>
    public Paint? Stroke
    {
        get => _baseType.Stroke;
        set => SetValue(StrokeProperty, value);
    }

    /// <summary>
    /// Defines the fill of the links (bands).
    /// </summary>
    public Paint? LinkFill
    {
        get => _baseType.LinkFill;
        set => SetValue(LinkFillProperty, value);
    }

    /// <summary>
    /// Defines the width (in data-space units) of each node rectangle.
    /// </summary>
    public double NodeWidth
    {
        get => _baseType.NodeWidth;
        set => SetValue(NodeWidthProperty, value);
    }

    /// <summary>
    /// Defines the vertical padding (in pixels) between stacked nodes in the same column.
    /// </summary>
    public double NodePadding
    {
        get => _baseType.NodePadding;
        set => SetValue(NodePaddingProperty, value);
    }

    /// <summary>
    /// Defines the corner radius (in pixels) applied to the rounded corners of each node rectangle.
    /// </summary>
    public double NodeCornerRadius
    {
        get => _baseType.NodeCornerRadius;
        set => SetValue(NodeCornerRadiusProperty, value);
    }

    /// <summary>
    /// Defines the number of iterations the layout engine runs when (re)positioning node slots
    /// inside their column range. More iterations let the layout drift closer to a visually
    /// "optimal arrangement" (reduce link crossings), at the cost of more CPU per measure pass.
    /// </summary>
    public int LayoutIterations
    {
        get => _baseType.LayoutIterations;
        set => SetValue(LayoutIterationsProperty, value);
    }

    /// <summary>
    /// Defines where each node's label is anchored relative to the node rectangle.
    /// </summary>
    public SankeyLabelPosition NodeLabelPosition
    {
        get => _baseType.NodeLabelPosition;
        set => SetValue(NodeLabelPositionProperty, value);
    }

    /// <summary>
    /// Defines the underlying layout geometry for the sankey diagram. Cartesian produces a flat
    /// flow diagram; Arc lays nodes around a full circle sharing one center; PolarArc restricts
    /// each node to the angular span defined by <see cref="ArcSpanDegrees"/>, producing sectors
    /// of different arc lengths.
    /// </summary>
    public SankeyLayoutKind Layout
    {
        get => _baseType.Layout;
        set => SetValue(LayoutProperty, value);
    }

    /// <summary>
    /// Defines the total angular span (in degrees) available to the nodes when <see cref="Layout"/>
    /// is <see cref="SankeyLayoutKind.PolarArc"/>. Ignored by the other layouts.
    /// </summary>
    public double ArcSpanDegrees
    {
        get => _baseType.ArcSpanDegrees;
        set => SetValue(ArcSpanDegreesProperty, value);
    }

    /// <summary>
    /// Defines a mapper describing how to get the node's color from a <typeparamref name="TModel"/> instance.
    /// When set, takes priority over the default <see cref="VisualStates"/>-derived color.
    /// </summary>
    public Func<TModel, LvcColor>? NodeColorMapper
    {
        get => _baseType.NodeColorMapper;
        set => SetValue(NodeColorMapperProperty, value);
    }

    /// <summary>
    /// Defines a mapper describing how to get the link's color from a <see cref="SankeyLink{TModel}"/> instance.
    /// When set, takes priority over the default <see cref="LinkFill"/> / <see cref="VisualStates"/> color.
    /// </summary>
    public Func<SankeyLink<TModel>, LvcColor>? LinkColorMapper
    {
        get => _baseType.LinkColorMapper;
        set => SetValue(LinkColorMapperProperty, value);
    }

    /// <summary>
    /// Defines the explicit set of links drawn by this series, decoupled from
    /// <see cref="Mapping"/>. Enables multiple sankey series on the same chart to share the
    /// same node set while carrying their own link subsets.
    /// </summary>
    public IEnumerable<SankeyLink<TModel>>? Links
    {
        get => _baseType.Links;
        set => SetValue(LinksProperty, value);
    }

    /// <summary>
    /// Defines a mapper describing how to get the label of a node from a <typeparamref name="TModel"/> instance.
    /// </summary>
    /// <value>
    /// The label mapper.
    /// </value>
    public Func<TModel, string>? LabelMapper
    {
        get => _baseType.LabelMapper;
        set => SetValue(LabelMapperProperty, value);
    }

    /// <summary>
    /// Defines the formatter of the tool tip labels.
    /// </summary>
    public Func<ChartPoint, string>? ToolTipLabelFormatter
    {
        // The round trip through object turns a delegate conversion the compiler rejects into a
        // runtime reference cast. It gives null for null and succeeds when the stored delegate's
        // argument type is ChartPoint or a base of it. A delegate declared over the typed chart
        // point makes it throw InvalidCastException.
        get => (Func<ChartPoint, string>?)(object?)_baseType.ToolTipLabelFormatter;
        set => SetValue(ToolTipLabelFormatterProperty, value);
    }

    /// <inheritdoc cref="ISeries.SeriesProperties" />
    public SeriesProperties SeriesProperties
    {
        get => _baseType.SeriesProperties;
        set => SetValue(SeriesPropertiesProperty, value);
    }

    /// <inheritdoc cref="ISeries.Name" />
    public string SeriesName
    {
        get => _baseType.Name;
        set => SetValue(SeriesNameProperty, value);
    }

    /// <inheritdoc cref="ISeries.Values" />
    public object? Values
    {
        get => _baseType.Values;
        set => SetValue(ValuesProperty, value);
    }

    /// <inheritdoc cref="ISeries.Pivot" />
    public double Pivot
    {
        get => _baseType.Pivot;
        set => SetValue(PivotProperty, value);
    }

    /// <inheritdoc cref="ISeries.Mapping" />
    public Func<TModel, int, Coordinate>? Mapping
    {
        get => _baseType.Mapping;
        set => SetValue(MappingProperty, value);
    }

    /// <inheritdoc cref="ISeries.GeometrySvg" />
    public string? GeometrySvg
    {
        get => _baseType.GeometrySvg;
        set => SetValue(GeometrySvgProperty, value);
    }

    /// <inheritdoc cref="ISeries.ZIndex" />
    public int ZIndex
    {
        get => _baseType.ZIndex;
        set => SetValue(ZIndexProperty, value);
    }

    /// <inheritdoc cref="ISeries.DataLabelsFormatter" />
    public Func<ChartPoint, string>? DataLabelsFormatter
    {
        // Same cast through object as ToolTipLabelFormatter: null or a delegate accepting any
        // ChartPoint comes back, while a delegate over the typed point throws.
        get => (Func<ChartPoint, string>?)(object?)_baseType.DataLabelsFormatter;
        set => SetValue(DataLabelsFormatterProperty, value);
    }

    /// <inheritdoc cref="ICartesianSeries{TVisual}.IsHoverable" />
    public bool IsHoverable
    {
        get => _baseType.IsHoverable;
        set => SetValue(IsHoverableProperty, value);
    }

    /// <inheritdoc cref="ISeries.IsVisibleAtLegend" />
    public bool IsVisibleAtLegend
    {
        get => _baseType.IsVisibleAtLegend;
        set => SetValue(IsVisibleAtLegendProperty, value);
    }

    /// <inheritdoc cref="ISeries.DataPadding" />
    public LvcPoint DataPadding
    {
        get => _baseType.DataPadding;
        set => SetValue(DataPaddingProperty, value);
    }

    /// <inheritdoc cref="ISeries.AnimationsSpeed" />
    public TimeSpan? AnimationsSpeed
    {
        get => _baseType.AnimationsSpeed;
        set => SetValue(AnimationsSpeedProperty, value);
    }

    /// <inheritdoc cref="ISeries.EasingFunction" />
    public Func<float, float>? EasingFunction
    {
        get => _baseType.EasingFunction;
        set => SetValue(EasingFunctionProperty, value);
    }

    /// <inheritdoc cref="ISeries.MiniatureShapeSize" />
    public double MiniatureShapeSize
    {
        get => _baseType.MiniatureShapeSize;
        set => SetValue(MiniatureShapeSizeProperty, value);
    }

    /// <inheritdoc cref="ISeries.MiniatureStrokeThickness" />
    public double MiniatureStrokeThickness
    {
        get => _baseType.MiniatureStrokeThickness;
        set => SetValue(MiniatureStrokeThicknessProperty, value);
    }

    /// <inheritdoc cref="ISeries.ShowDataLabels" />
    public bool ShowDataLabels
    {
        get => _baseType.ShowDataLabels;
        set => SetValue(ShowDataLabelsProperty, value);
    }

    /// <inheritdoc cref="ISeries.DataLabelsPaint" />
    public Paint? DataLabelsPaint
    {
        get => _baseType.DataLabelsPaint;
        set => SetValue(DataLabelsPaintProperty, value);
    }

    /// <inheritdoc cref="ISeries.DataLabelsSize" />
    public double DataLabelsSize
    {
        get => _baseType.DataLabelsSize;
        set => SetValue(DataLabelsSizeProperty, value);
    }

    /// <inheritdoc cref="ISeries.DataLabelsRotation" />
    public double DataLabelsRotation
    {
        get => _baseType.DataLabelsRotation;
        set => SetValue(DataLabelsRotationProperty, value);
    }

    /// <inheritdoc cref="ISeries.DataLabelsPadding" />
    public Padding DataLabelsPadding
    {
        get => _baseType.DataLabelsPadding;
        set => SetValue(DataLabelsPaddingProperty, value);
    }

    /// <inheritdoc cref="ISeries.DataLabelsMaxWidth" />
    public double DataLabelsMaxWidth
    {
        get => _baseType.DataLabelsMaxWidth;
        set => SetValue(DataLabelsMaxWidthProperty, value);
    }

    /// <inheritdoc cref="ChartElement.Tag" />
    public object? Tag
    {
        get => _baseType.Tag;
        set => SetValue(TagProperty, value);
    }

    /// <inheritdoc cref="ChartElement.IsVisible" />
    public bool IsVisible
    {
        get => _baseType.IsVisible;
        set => SetValue(IsVisibleProperty, value);
    }

    /// <summary>
    /// Fired when a new point is being measured, by axis to fit in the screen.
    /// </summary>
    public event Action<ChartPoint<TModel, TVisual, TLabel>> PointMeasured
    {
        // Handlers added in code attach directly to the wrapped series' event. This does not
        // depend on PointMeasuredCommand, and both run when both are set.
        add => _baseType.PointMeasured += value;
        remove => _baseType.PointMeasured -= value;
    }

    /// <summary>
    /// Names of command properties whose relay handler is already attached. A handler is added the
    /// first time its property changes and is never removed. It reads the command property again on
    /// every event, so rebinding to another command needs no new subscription, and a null command
    /// just makes it return early. Without this set, each reassignment would stack one more handler
    /// and run the command once per handler.
    /// </summary>
    private HashSet<string> _setCommands = [];

    /// <summary>
    /// Defines the binding command to execute when a point is measured.
    /// </summary>
    /// <transient/>
    public ICommand? PointMeasuredCommand
    {
        // Unlike the data properties, command getters read the Avalonia store, because the wrapped
        // series holds no command. The relay handler calls this getter at event time, so it always
        // uses the command bound at that moment.
        get => (ICommand?)GetValue(PointMeasuredCommandProperty);
        set => SetValue(PointMeasuredCommandProperty, value);
    }

    /// <summary>
    /// Fired when a new point is created.
    /// </summary>
    public event Action<ChartPoint<TModel, TVisual, TLabel>> PointCreated
    {
        add => _baseType.PointCreated += value;
        remove => _baseType.PointCreated -= value;
    }

    /// <summary>
    /// Defines the binding command to execute when a point is created.
    /// </summary>
    /// <transient/>
    public ICommand? PointCreatedCommand
    {
        get => (ICommand?)GetValue(PointCreatedCommandProperty);
        set => SetValue(PointCreatedCommandProperty, value);
    }

    /// <summary>
    /// Fired when a series collection is pressed or clicked.
    /// </summary>
    public event ChartPointsHandler<TModel, TVisual, TLabel>? DataPointerDown
    {
        add => _baseType.DataPointerDown += value;
        remove => _baseType.DataPointerDown -= value;
    }

    /// <summary>
    /// Defines the binding command to execute when a series collection is pressed or clicked.
    /// </summary>
    /// <transient/>
    public ICommand? DataPointerDownCommand
    {
        get => (ICommand?)GetValue(DataPointerDownCommandProperty);
        set => SetValue(DataPointerDownCommandProperty, value);
    }

    /// <summary>
    /// Fired when a chart point is pointer hover.
    /// </summary>
    public event ChartPointHandler<TModel, TVisual, TLabel>? ChartPointPointerHover
    {
        add => _baseType.ChartPointPointerHover += value;
        remove => _baseType.ChartPointPointerHover -= value;
    }

    /// <summary>
    /// Defines the binding command to execute when a chart point is pointer hover.
    /// </summary>
    /// <transient/>
    public ICommand? ChartPointPointerHoverCommand
    {
        get => (ICommand?)GetValue(ChartPointPointerHoverCommandProperty);
        set => SetValue(ChartPointPointerHoverCommandProperty, value);
    }

    /// <summary>
    /// Fired when a chart point is pointer hover lost.
    /// </summary>
    public event ChartPointHandler<TModel, TVisual, TLabel>? ChartPointPointerHoverLost
    {
        add => _baseType.ChartPointPointerHoverLost += value;
        remove => _baseType.ChartPointPointerHoverLost -= value;
    }

    /// <summary>
    /// Defines the binding command to execute when a chart point is pointer hover lost.
    /// </summary>
    /// <transient/>
    public ICommand? ChartPointPointerHoverLostCommand
    {
        get => (ICommand?)GetValue(ChartPointPointerHoverLostCommandProperty);
        set => SetValue(ChartPointPointerHoverLostCommandProperty, value);
    }

    /// <summary>
    /// Fired when a chart point is pointer down.
    /// </summary>
    public event ChartPointHandler<TModel, TVisual, TLabel>? ChartPointPointerDown
    {
        add => _baseType.ChartPointPointerDown += value;
        remove => _baseType.ChartPointPointerDown -= value;
    }

    /// <summary>
    /// Defines the binding command to execute when a chart point is pointer down.
    /// </summary>
    /// <transient/>
    public ICommand? ChartPointPointerDownCommand
    {
        get => (ICommand?)GetValue(ChartPointPointerDownCommandProperty);
        set => SetValue(ChartPointPointerDownCommandProperty, value);
    }

    /// <inheritdoc cref="ChartElement.PropertyChanged" />
    public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged
    {
        // Handlers attach to the wrapped element's notification. They report its property changes
        // and whatever sender it passes, not changes to this control's Avalonia properties.
        add => _baseType.PropertyChanged += value;
        remove => _baseType.PropertyChanged -= value;
    }

    /// <inheritdoc cref="ChartElement.PropertyChanged" />
    public ICommand? PropertyChangedCommand
    {
        get => (ICommand?)GetValue(PropertyChangedCommandProperty);
        set => SetValue(PropertyChangedCommandProperty, value);
    }

    /// <inheritdoc cref="ChartElement.Invalidate(Chart)" />
    public void Invalidate(Chart chart) => _baseType.Invalidate(chart);

    /// <inheritdoc cref="ISeries.GetPrimaryToolTipText(ChartPoint)" />
    public string? GetPrimaryToolTipText(ChartPoint point) => _baseType.GetPrimaryToolTipText(point);

    /// <inheritdoc cref="ISeries.GetSecondaryToolTipText(ChartPoint)" />
    public string? GetSecondaryToolTipText(ChartPoint point) => _baseType.GetSecondaryToolTipText(point);

    /// <inheritdoc cref="ISeries.GetMiniatureGeometry(ChartPoint)"/>
    public IDrawnElement? GetMiniatureGeometry(ChartPoint point) => _baseType.GetMiniatureGeometry(point);

    /// <inheritdoc cref="ICartesianSeries{TVisual}.SoftDeleteOrDispose(IChartView)"/>
    public void SoftDeleteOrDispose(IChartView chart) => _baseType.SoftDeleteOrDispose(chart);

    /// <inheritdoc cref="ICartesianSeries{TVisual}.GetStackGroup()"/>
    public int GetStackGroup() => _baseType.GetStackGroup();

    /// <inheritdoc cref="ICartesianSeries{TVisual}.RestartAnimations()"/>
    public void RestartAnimations() => _baseType.RestartAnimations();

    /// <inheritdoc cref="ICartesianSeries{TVisual}.GetDataLabelText(ChartPoint)"/>
    public string? GetDataLabelText(ChartPoint point) => _baseType.GetDataLabelText(point);

    /// <inheritdoc cref="ChartElement.RemoveFromUI(Chart)" />
    public void RemoveFromUI(Chart chart) => _baseType.RemoveFromUI(chart);

    /// <inheritdoc cref="ISeries.ConvertToTypedChartPoint(ChartPoint)"/>
    public ChartPoint<TModel, TVisual, TLabel>? ConvertToTypedChartPoint(ChartPoint point) => _baseType.ConvertToTypedChartPoint(point);

    /// <inheritdoc cref="ChartElement.RemoveOldPaints(IChartView)" />
    public void RemoveOldPaints(IChartView chart) => _baseType.RemoveOldPaints(chart);

    /// <inheritdoc cref="ISeries.Fetch(Chart)"/>
    IEnumerable<ChartPoint> ISeries.Fetch(Chart chart) => ((ISeries)_baseType).Fetch(chart);

    /// <inheritdoc cref="ISeries.FindHitPoints(Chart, LvcPoint, FindingStrategy, FindPointFor)"/>
    IEnumerable<ChartPoint>? ISeries.FindHitPoints(Chart chart, LvcPoint pointerPosition, FindingStrategy strategy, FindPointFor findPointFor) =>
        ((ISeries)_baseType).FindHitPoints(chart, pointerPosition, strategy, findPointFor);

    /// <inheritdoc cref="ISeries.OnPointerEnter(ChartPoint)"/>
    void ISeries.OnPointerEnter(ChartPoint point) => ((ISeries)_baseType).OnPointerEnter(point);

    /// <inheritdoc cref="ISeries.OnPointerLeft(ChartPoint)"/>
    void ISeries.OnPointerLeft(ChartPoint point) => ((ISeries)_baseType).OnPointerLeft(point);

    /// <inheritdoc cref="ISeries.OnDataPointerDown(IChartView, IEnumerable{ChartPoint}, LvcPoint)"/>
    void ISeries.OnDataPointerDown(IChartView chart, IEnumerable<ChartPoint> points, LvcPoint pointer) =>
        ((ISeries)_baseType).OnDataPointerDown(chart, points, pointer);

    /// <inheritdoc />
    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);

        // This is the name given at registration, which for every property here is nameof of the
        // matching CLR property, the same expression the case labels use. Renaming one side
        // without the other stops the value from reaching the wrapped series, with no error.
        // This runs for every change of effective value, whether it comes from a local set, a
        // binding, a style or inheritance. Because each property is registered with inherits:
        // true, a value set on an ancestor that carries the same property is forwarded too.
        MapChangeToBaseType(change.Property.Name);
    }

    /// <summary>
    /// Copies the current Avalonia value of one property onto the wrapped series. For a command
    /// property, it instead attaches, once, the handler that relays the matching event to the
    /// command.
    /// </summary>
    private void MapChangeToBaseType(string? propertyName = null)
    {
        // Only the names listed below are forwarded. A property with no case here, including any
        // declared on the base class, is kept by Avalonia but never copied to the wrapped series,
        // and its getter goes on reporting the wrapped series' own value. A null name matches no
        // case, so calling this without an argument does nothing.
        switch (propertyName)
        {
            case nameof(Fill):
                _baseType.Fill = (Paint?)GetValue(FillProperty);
                break;
            case nameof(Stroke):
                _baseType.Stroke = (Paint?)GetValue(StrokeProperty);
                break;
            case nameof(LinkFill):
                _baseType.LinkFill = (Paint?)GetValue(LinkFillProperty);
                break;
            case nameof(NodeWidth):
                _baseType.NodeWidth = (double)GetValue(NodeWidthProperty)!;
                break;
            case nameof(NodePadding):
                _baseType.NodePadding = (double)GetValue(NodePaddingProperty)!;
                break;
            case nameof(NodeCornerRadius):
                _baseType.NodeCornerRadius = (double)GetValue(NodeCornerRadiusProperty)!;
                break;
            case nameof(LayoutIterations):
                _baseType.LayoutIterations = (int)GetValue(LayoutIterationsProperty)!;
                break;
            case nameof(NodeLabelPosition):
                _baseType.NodeLabelPosition = (SankeyLabelPosition)GetValue(NodeLabelPositionProperty)!;
                break;
            case nameof(Layout):
                _baseType.Layout = (SankeyLayoutKind)GetValue(LayoutProperty)!;
                break;
            case nameof(ArcSpanDegrees):
                _baseType.ArcSpanDegrees = (double)GetValue(ArcSpanDegreesProperty)!;
                break;
            case nameof(NodeColorMapper):
                _baseType.NodeColorMapper = (Func<TModel, LvcColor>?)GetValue(NodeColorMapperProperty);
                break;
            case nameof(LinkColorMapper):
                _baseType.LinkColorMapper = (Func<SankeyLink<TModel>, LvcColor>?)GetValue(LinkColorMapperProperty);
                break;
            case nameof(Links):
                _baseType.Links = (IEnumerable<SankeyLink<TModel>>?)GetValue(LinksProperty);
                break;
            case nameof(LabelMapper):
                _baseType.LabelMapper = (Func<TModel, string>?)GetValue(LabelMapperProperty);
                break;
            case nameof(ToolTipLabelFormatter):
                _baseType.ToolTipLabelFormatter = (Func<ChartPoint<TModel, TVisual, TLabel>, string>?)GetValue(ToolTipLabelFormatterProperty);
                break;
            case nameof(SeriesProperties):
                _baseType.SeriesProperties = (SeriesProperties)GetValue(SeriesPropertiesProperty)!;
                break;
            case nameof(SeriesName):
                _baseType.Name = (string)GetValue(SeriesNameProperty)!;
                break;
            case nameof(Values):
                // Values is untyped here, so it goes through ValuesMap instead of a cast and
                // direct assignment like the other cases.
                ValuesMap(GetValue(ValuesProperty));
                break;
            case nameof(Pivot):
                _baseType.Pivot = (double)GetValue(PivotProperty)!;
                break;
            case nameof(Mapping):
                _baseType.Mapping = (Func<TModel, int, Coordinate>?)GetValue(MappingProperty);
                break;
            case nameof(GeometrySvg):
                _baseType.GeometrySvg = (string?)GetValue(GeometrySvgProperty);
                break;
            case nameof(ZIndex):
                _baseType.ZIndex = (int)GetValue(ZIndexProperty)!;
                break;
            case nameof(DataLabelsFormatter):
                _baseType.DataLabelsFormatter = (Func<ChartPoint<TModel, TVisual, TLabel>, string>?)GetValue(DataLabelsFormatterProperty);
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
            // Tag is object on both sides, so it needs no cast.
            case nameof(Tag):
                _baseType.Tag = GetValue(TagProperty);
                break;
            case nameof(IsVisible):
                _baseType.IsVisible = (bool)GetValue(IsVisibleProperty)!;
                break;
            case nameof(PointMeasuredCommand):
                // Checked before anything is attached. A second change of this property, whether
                // to another command or to null, adds nothing; the existing handler already reads
                // the current command.
                if (_setCommands.Contains(nameof(PointMeasuredCommand))) break;
                _setCommands.Add(nameof(PointMeasuredCommand));
                _baseType.PointMeasured += (point) =>
                {
                    // The typed chart point itself is the command parameter, and CanExecute and
                    // Execute receive the same object.
                    // The command runs only when one is bound and its CanExecute returns true for
                    // this point. CanExecute is asked again on every event, with no caching.
                    if (PointMeasuredCommand is null || !(PointMeasuredCommand?.CanExecute(point) ?? false)) return;
                    PointMeasuredCommand?.Execute(point);
                };
                break;
            case nameof(PointCreatedCommand):
                if (_setCommands.Contains(nameof(PointCreatedCommand))) break;
                _setCommands.Add(nameof(PointCreatedCommand));
                _baseType.PointCreated += (point) =>
                {
                    // As with PointMeasured, the typed point is passed as is and the command runs
                    // only if CanExecute allows it.
                    if (PointCreatedCommand is null || !(PointCreatedCommand?.CanExecute(point) ?? false)) return;
                    PointCreatedCommand?.Execute(point);
                };
                break;
            case nameof(DataPointerDownCommand):
                if (_setCommands.Contains(nameof(DataPointerDownCommand))) break;
                // Recorded before subscribing, so this case attaches exactly one handler per
                // instance.
                _setCommands.Add(nameof(DataPointerDownCommand));
                _baseType.DataPointerDown += (arg0, arg1) =>
                {
                    // ICommand takes a single parameter, so CommandParameters.Create folds the two
                    // event arguments into one object before CanExecute and Execute see it.
                    var parameters = CommandParameters.Create(arg0, arg1);
                    if (DataPointerDownCommand is null || !(DataPointerDownCommand?.CanExecute(parameters) ?? false)) return;
                    DataPointerDownCommand?.Execute(parameters);
                };
                break;
            case nameof(ChartPointPointerHoverCommand):
                if (_setCommands.Contains(nameof(ChartPointPointerHoverCommand))) break;
                _setCommands.Add(nameof(ChartPointPointerHoverCommand));
                _baseType.ChartPointPointerHover += (arg0, arg1) =>
                {
                    // The two hover arguments are folded into one parameter object, as for
                    // DataPointerDown.
                    var parameters = CommandParameters.Create(arg0, arg1);
                    if (ChartPointPointerHoverCommand is null || !(ChartPointPointerHoverCommand?.CanExecute(parameters) ?? false)) return;
                    ChartPointPointerHoverCommand?.Execute(parameters);
                };
                break;
            case nameof(ChartPointPointerHoverLostCommand):
                if (_setCommands.Contains(nameof(ChartPointPointerHoverLostCommand))) break;
                _setCommands.Add(nameof(ChartPointPointerHoverLostCommand));
                _baseType.ChartPointPointerHoverLost += (arg0, arg1) =>
                {
                    // Same folding of both arguments into one parameter for hover lost.
                    var parameters = CommandParameters.Create(arg0, arg1);
                    if (ChartPointPointerHoverLostCommand is null || !(ChartPointPointerHoverLostCommand?.CanExecute(parameters) ?? false)) return;
                    ChartPointPointerHoverLostCommand?.Execute(parameters);
                };
                break;
            case nameof(ChartPointPointerDownCommand):
                if (_setCommands.Contains(nameof(ChartPointPointerDownCommand))) break;
                _setCommands.Add(nameof(ChartPointPointerDownCommand));
                _baseType.ChartPointPointerDown += (arg0, arg1) =>
                {
                    // Same folding of both arguments into one parameter for pointer down on a
                    // point.
                    var parameters = CommandParameters.Create(arg0, arg1);
                    if (ChartPointPointerDownCommand is null || !(ChartPointPointerDownCommand?.CanExecute(parameters) ?? false)) return;
                    ChartPointPointerDownCommand?.Execute(parameters);
                };
                break;
            case nameof(PropertyChangedCommand):
                if (_setCommands.Contains(nameof(PropertyChangedCommand))) break;
                // Recorded before subscribing, so only one relay is ever attached to the wrapped
                // element's PropertyChanged.
                _setCommands.Add(nameof(PropertyChangedCommand));
                _baseType.PropertyChanged += (arg0, arg1) =>
                {
                    // Here the two arguments are the sender and the PropertyChangedEventArgs
                    // raised by the wrapped element. They are combined into one parameter because
                    // ICommand takes only one.
                    var parameters = CommandParameters.Create(arg0, arg1);
                    if (PropertyChangedCommand is null || !(PropertyChangedCommand?.CanExecute(parameters) ?? false)) return;
                    PropertyChangedCommand?.Execute(parameters);
                };
                break;
        }
    }
}
