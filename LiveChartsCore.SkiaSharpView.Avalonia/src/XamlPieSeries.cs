/*
 * Wraps one LiveChartsCore PieSeries for Avalonia XAML and mirrors its settings as inheritable
 * Avalonia properties. Public setters only write the Avalonia property. The OnPropertyChanged
 * override then passes the property name to MapChangeToBaseType, which reads the resolved value
 * back with GetValue and assigns it to the wrapped series. Most getters read straight from that
 * series. Defaults for every registration come from a static PieSeries kept per closed generic
 * type. Events, interface members and queries forward to the wrapped series, and seven ICommand
 * properties are hooked to its events the first time each one changes, with a name set preventing
 * double subscription.
 */
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.Linq;
using global::System.ComponentModel;
using global::System.Threading.Tasks;
using global::System.Windows.Input;
using global::Avalonia;
using global::Avalonia.Data;
using global::Avalonia.Media;
using global::LiveChartsCore;
using global::System.Runtime.CompilerServices;
using global::Avalonia.Controls;
using global::LiveChartsCore.Drawing;
using global::LiveChartsCore.Kernel;
using global::LiveChartsCore.Kernel.Events;
using global::LiveChartsCore.Kernel.Sketches;
using global::LiveChartsCore.Measure;
using global::LiveChartsCore.Painting;
using global::LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using global::LiveChartsCore.VisualStates;
using global::LiveChartsCore.Generators;

namespace LiveChartsCore.SkiaSharpView.Avalonia;
/// <summary>
/// TVisual must derive from BaseDoughnutGeometry and TLabel from BaseLabelGeometry, and both need
/// parameterless constructors. The XamlClass attribute names the open PieSeries&lt;,,&gt; type and
/// gives DoughnutGeometry for TVisual. Besides deriving from XamlSeries, the class implements the
/// same series interfaces as the wrapped object plus IXamlWrapper. A chart can therefore use it
/// wherever a pie series is expected, while its members delegate to the private instance.
/// </summary>
[global::LiveChartsCore.Generators.XamlClass(typeof(PieSeries<,,>), TVisual = typeof(LiveChartsCore.SkiaSharpView.Drawing.Geometries.DoughnutGeometry))]
public class XamlPieSeries<TModel, TVisual, TLabel>
    : XamlSeries, global::LiveChartsCore.Kernel.Sketches.IPieSeries, global::LiveChartsCore.ISeries, global::LiveChartsCore.Kernel.IChartElement, global::System.ComponentModel.INotifyPropertyChanged, global::LiveChartsCore.Kernel.Sketches.IStrokedAndFilled, global::LiveChartsCore.IInternalSeries, IXamlWrapper<PieSeries<TModel, TVisual, TLabel>>
    where TVisual : global::LiveChartsCore.Drawing.BaseDoughnutGeometry, new()
    where TLabel : global::LiveChartsCore.Drawing.BaseLabelGeometry, new()
{
    /// <summary>
    /// Because static fields of a generic class are not shared between type arguments, there is one
    /// of these per TModel/TVisual/TLabel combination. It is read only as the source of the
    /// registered default values below. It must stay declared above the property fields: static
    /// initializers run in text order, so a lower position would make the registrations dereference
    /// null and fail type initialization.
    /// </summary>
    private static readonly PieSeries<TModel, TVisual, TLabel> _defaultPieSeries = new();
    /// <summary>
    /// The per-instance series that holds the state the chart works with. Every mirrored Avalonia
    /// property change is copied into it, most getters read from it, and events, command hooks and
    /// interface calls all land on it.
    /// </summary>
    private readonly PieSeries<TModel, TVisual, TLabel> _baseType = new();

    /// <summary>
    /// Identifies the PointMeasuredCommandProperty property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<global::System.Windows.Input.ICommand?> PointMeasuredCommandProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, global::System.Windows.Input.ICommand?>(
        name: "PointMeasuredCommand",
        defaultValue: null,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the PointCreatedCommandProperty property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<global::System.Windows.Input.ICommand?> PointCreatedCommandProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, global::System.Windows.Input.ICommand?>(
        name: "PointCreatedCommand",
        defaultValue: null,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the DataPointerDownCommandProperty property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<global::System.Windows.Input.ICommand?> DataPointerDownCommandProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, global::System.Windows.Input.ICommand?>(
        name: "DataPointerDownCommand",
        defaultValue: null,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the ChartPointPointerHoverCommandProperty property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<global::System.Windows.Input.ICommand?> ChartPointPointerHoverCommandProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, global::System.Windows.Input.ICommand?>(
        name: "ChartPointPointerHoverCommand",
        defaultValue: null,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the ChartPointPointerHoverLostCommandProperty property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<global::System.Windows.Input.ICommand?> ChartPointPointerHoverLostCommandProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, global::System.Windows.Input.ICommand?>(
        name: "ChartPointPointerHoverLostCommand",
        defaultValue: null,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the ChartPointPointerDownCommandProperty property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<global::System.Windows.Input.ICommand?> ChartPointPointerDownCommandProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, global::System.Windows.Input.ICommand?>(
        name: "ChartPointPointerDownCommand",
        defaultValue: null,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the PropertyChangedCommandProperty property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<global::System.Windows.Input.ICommand?> PropertyChangedCommandProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, global::System.Windows.Input.ICommand?>(
        name: "PropertyChangedCommand",
        defaultValue: null,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the Stroke property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<global::LiveChartsCore.Painting.Paint?> StrokeProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, global::LiveChartsCore.Painting.Paint?>(
        name: "Stroke",
        defaultValue: _defaultPieSeries.Stroke,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the Fill property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<global::LiveChartsCore.Painting.Paint?> FillProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, global::LiveChartsCore.Painting.Paint?>(
        name: "Fill",
        defaultValue: _defaultPieSeries.Fill,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the Pushout property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<double> PushoutProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, double>(
        name: "Pushout",
        defaultValue: _defaultPieSeries.Pushout,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the InnerRadius property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<double> InnerRadiusProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, double>(
        name: "InnerRadius",
        defaultValue: _defaultPieSeries.InnerRadius,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the OuterRadiusOffset property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<double> OuterRadiusOffsetProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, double>(
        name: "OuterRadiusOffset",
        defaultValue: _defaultPieSeries.OuterRadiusOffset,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the HoverPushout property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<double> HoverPushoutProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, double>(
        name: "HoverPushout",
        defaultValue: _defaultPieSeries.HoverPushout,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the RelativeInnerRadius property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<double> RelativeInnerRadiusProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, double>(
        name: "RelativeInnerRadius",
        defaultValue: _defaultPieSeries.RelativeInnerRadius,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the RelativeOuterRadius property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<double> RelativeOuterRadiusProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, double>(
        name: "RelativeOuterRadius",
        defaultValue: _defaultPieSeries.RelativeOuterRadius,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the MaxRadialColumnWidth property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<double> MaxRadialColumnWidthProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, double>(
        name: "MaxRadialColumnWidth",
        defaultValue: _defaultPieSeries.MaxRadialColumnWidth,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the RadialAlign property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<global::LiveChartsCore.Measure.RadialAlignment> RadialAlignProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, global::LiveChartsCore.Measure.RadialAlignment>(
        name: "RadialAlign",
        defaultValue: _defaultPieSeries.RadialAlign,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the CornerRadius property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<double> CornerRadiusProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, double>(
        name: "CornerRadius",
        defaultValue: _defaultPieSeries.CornerRadius,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the InvertedCornerRadius property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<bool> InvertedCornerRadiusProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, bool>(
        name: "InvertedCornerRadius",
        defaultValue: _defaultPieSeries.InvertedCornerRadius,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the IsFillSeries property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<bool> IsFillSeriesProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, bool>(
        name: "IsFillSeries",
        defaultValue: _defaultPieSeries.IsFillSeries,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the IsRelativeToMinValue property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<bool> IsRelativeToMinValueProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, bool>(
        name: "IsRelativeToMinValue",
        defaultValue: _defaultPieSeries.IsRelativeToMinValue,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the DataLabelsPosition property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<LiveChartsCore.Measure.PolarLabelsPosition> DataLabelsPositionProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, LiveChartsCore.Measure.PolarLabelsPosition>(
        name: "DataLabelsPosition",
        defaultValue: _defaultPieSeries.DataLabelsPosition,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the ToolTipLabelFormatter property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<global::System.Func<LiveChartsCore.Kernel.ChartPoint, string>?> ToolTipLabelFormatterProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, global::System.Func<LiveChartsCore.Kernel.ChartPoint, string>?>(
        name: "ToolTipLabelFormatter",
        defaultValue: (global::System.Func<LiveChartsCore.Kernel.ChartPoint, string>?)(object?)_defaultPieSeries.ToolTipLabelFormatter,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the SeriesProperties property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<LiveChartsCore.Kernel.SeriesProperties> SeriesPropertiesProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, LiveChartsCore.Kernel.SeriesProperties>(
        name: "SeriesProperties",
        defaultValue: _defaultPieSeries.SeriesProperties,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the SeriesName property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<string?> SeriesNameProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, string?>(
        name: "SeriesName",
        defaultValue: _defaultPieSeries.Name,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the Values property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<object?> ValuesProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, object?>(
        name: "Values",
        defaultValue: _defaultPieSeries.Values,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the Pivot property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<double> PivotProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, double>(
        name: "Pivot",
        defaultValue: _defaultPieSeries.Pivot,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the Mapping property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<global::System.Func<TModel, int, LiveChartsCore.Kernel.Coordinate>?> MappingProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, global::System.Func<TModel, int, LiveChartsCore.Kernel.Coordinate>?>(
        name: "Mapping",
        defaultValue: _defaultPieSeries.Mapping,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the GeometrySvg property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<string?> GeometrySvgProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, string?>(
        name: "GeometrySvg",
        defaultValue: _defaultPieSeries.GeometrySvg,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the ZIndex property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<int> ZIndexProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, int>(
        name: "ZIndex",
        defaultValue: _defaultPieSeries.ZIndex,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the DataLabelsFormatter property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<global::System.Func<LiveChartsCore.Kernel.ChartPoint, string>?> DataLabelsFormatterProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, global::System.Func<LiveChartsCore.Kernel.ChartPoint, string>?>(
        name: "DataLabelsFormatter",
        defaultValue: (global::System.Func<LiveChartsCore.Kernel.ChartPoint, string>?)(object?)_defaultPieSeries.DataLabelsFormatter,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the IsHoverable property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<bool> IsHoverableProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, bool>(
        name: "IsHoverable",
        defaultValue: _defaultPieSeries.IsHoverable,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the IsVisibleAtLegend property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<bool> IsVisibleAtLegendProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, bool>(
        name: "IsVisibleAtLegend",
        defaultValue: _defaultPieSeries.IsVisibleAtLegend,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the DataPadding property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<LiveChartsCore.Drawing.LvcPoint> DataPaddingProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, LiveChartsCore.Drawing.LvcPoint>(
        name: "DataPadding",
        defaultValue: _defaultPieSeries.DataPadding,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the AnimationsSpeed property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<global::System.TimeSpan?> AnimationsSpeedProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, global::System.TimeSpan?>(
        name: "AnimationsSpeed",
        defaultValue: _defaultPieSeries.AnimationsSpeed,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the EasingFunction property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<global::System.Func<float, float>?> EasingFunctionProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, global::System.Func<float, float>?>(
        name: "EasingFunction",
        defaultValue: _defaultPieSeries.EasingFunction,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the MiniatureShapeSize property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<double> MiniatureShapeSizeProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, double>(
        name: "MiniatureShapeSize",
        defaultValue: _defaultPieSeries.MiniatureShapeSize,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the MiniatureStrokeThickness property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<double> MiniatureStrokeThicknessProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, double>(
        name: "MiniatureStrokeThickness",
        defaultValue: _defaultPieSeries.MiniatureStrokeThickness,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the ShowDataLabels property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<bool> ShowDataLabelsProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, bool>(
        name: "ShowDataLabels",
        defaultValue: _defaultPieSeries.ShowDataLabels,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the DataLabelsPaint property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<global::LiveChartsCore.Painting.Paint?> DataLabelsPaintProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, global::LiveChartsCore.Painting.Paint?>(
        name: "DataLabelsPaint",
        defaultValue: _defaultPieSeries.DataLabelsPaint,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the DataLabelsSize property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<double> DataLabelsSizeProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, double>(
        name: "DataLabelsSize",
        defaultValue: _defaultPieSeries.DataLabelsSize,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the DataLabelsRotation property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<double> DataLabelsRotationProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, double>(
        name: "DataLabelsRotation",
        defaultValue: _defaultPieSeries.DataLabelsRotation,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the DataLabelsPadding property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<LiveChartsCore.Drawing.Padding> DataLabelsPaddingProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, LiveChartsCore.Drawing.Padding>(
        name: "DataLabelsPadding",
        defaultValue: _defaultPieSeries.DataLabelsPadding,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the DataLabelsMaxWidth property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<double> DataLabelsMaxWidthProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, double>(
        name: "DataLabelsMaxWidth",
        defaultValue: _defaultPieSeries.DataLabelsMaxWidth,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the Tag property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<object?> TagProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, object?>(
        name: "Tag",
        defaultValue: _defaultPieSeries.Tag,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Identifies the IsVisible property.
    /// </summary>
    public static readonly global::Avalonia.AvaloniaProperty<bool> IsVisibleProperty =
        global::Avalonia.AvaloniaProperty.Register<global::LiveChartsCore.SkiaSharpView.Avalonia.XamlPieSeries<TModel, TVisual, TLabel>, bool>(
        name: "IsVisible",
        defaultValue: _defaultPieSeries.IsVisible,
        inherits: true,
        defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Names of the command properties whose Execute handler is already attached to an event of
    /// _baseType. A name is added on the first change of that command and never removed. Replacing
    /// or clearing a command later therefore never adds a second subscription.
    /// </summary>
    private global::System.Collections.Generic.HashSet<string> _setCommands = new global::System.Collections.Generic.HashSet<string>();

    /// <summary>
    /// The ISeries setter assigns the inherited Name member, not SeriesName. MapChangeToBaseType
    /// has no "Name" case, so this path never reaches _baseType.Name.
    /// </summary>
    string LiveChartsCore.ISeries.Name { set { Name = value; } }

    /// <inheritdoc/>
    protected override LiveChartsCore.ISeries WrappedSeries => _baseType;

    /// <summary>
    /// Lets code that holds only the IXamlWrapper interface get the concrete PieSeries behind this
    /// wrapper.
    /// </summary>
    PieSeries<TModel, TVisual, TLabel> IXamlWrapper<PieSeries<TModel, TVisual, TLabel>>.WrappedObject
    {
        // Returns the live instance itself. Changes made through it skip the Avalonia properties,
        // yet the getters here still report them because they read from _baseType.
        get { return _baseType; }
    }

    /// <summary>
    /// An explicit interface member, cased differently from the public ToolTipLabelFormatter, that
    /// goes through the IPieSeries view of the wrapped series.
    /// </summary>
    global::System.Func<LiveChartsCore.Kernel.ChartPoint, string>? LiveChartsCore.Kernel.Sketches.IPieSeries.TooltipLabelFormatter
    {
        get { return ((LiveChartsCore.Kernel.Sketches.IPieSeries)_baseType).TooltipLabelFormatter;}
        // Writes straight into _baseType and leaves ToolTipLabelFormatterProperty untouched. A
        // later change of that Avalonia property will overwrite the value set here.
        set { ((LiveChartsCore.Kernel.Sketches.IPieSeries)_baseType).TooltipLabelFormatter = value; }
    }

    /// <inheritdoc/>
    public void Invalidate(LiveChartsCore.Chart chart)
    {
        // Forwarded unchanged, because the wrapper keeps no drawing state of its own.
        _baseType.Invalidate(chart);
    }

    /// <summary>
    /// Gets the bounds of the series.
    /// </summary>
    public LiveChartsCore.Measure.DimensionalBounds GetBounds(LiveChartsCore.Chart chart)
    {
        // The result comes entirely from the wrapped series, since the wrapper stores no data
        // values itself.
        return _baseType.GetBounds(chart);
    }

    /// <inheritdoc cref="LiveChartsCore.CorePieSeries{TModel, TVisualElement, TSeries, TLabel}.Stroke"/>
    public LiveChartsCore.Painting.Paint? Stroke
    {
        // Reads from _baseType rather than from the Avalonia property store. It reports what the
        // wrapped series currently holds, including changes made directly on it through
        // WrappedObject.
        get { return _baseType.Stroke;}
        // Only stores the value in StrokeProperty. OnPropertyChanged then runs
        // MapChangeToBaseType, whose "Stroke" case reads the value back with GetValue and assigns
        // _baseType.Stroke. Example: after setting a paint P here, reading Stroke returns whatever
        // _baseType reports once P has been assigned to it.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.StrokeProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.CorePieSeries{TModel, TVisualElement, TSeries, TLabel}.Fill"/>
    public LiveChartsCore.Painting.Paint? Fill
    {
        // Same round trip as Stroke: this reads the wrapped series, never FillProperty.
        get { return _baseType.Fill;}
        // Until a local, styled or inherited value arrives, FillProperty holds the Paint taken
        // from the static default series. Every wrapper of the same closed type shares that one
        // reference.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.FillProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.CorePieSeries{TModel, TVisualElement, TSeries, TLabel}.Pushout"/>
    public double Pushout
    {
        // Returns the wrapped series' pushout, which only follows PushoutProperty after a change
        // has been mapped.
        get { return _baseType.Pushout;}
        // Handled by the "Pushout" case, which unboxes the stored value as double. The property is
        // typed double, so that value is never null.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.PushoutProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.CorePieSeries{TModel, TVisualElement, TSeries, TLabel}.InnerRadius"/>
    public double InnerRadius
    {
        // Reads the inner radius held by the wrapped series.
        get { return _baseType.InnerRadius;}
        // The registration uses inherits: true. A value set on an ancestor that carries
        // InnerRadiusProperty also reaches this wrapper and raises the same change, which copies
        // it into _baseType.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.InnerRadiusProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.CorePieSeries{TModel, TVisualElement, TSeries, TLabel}.OuterRadiusOffset"/>
    public double OuterRadiusOffset
    {
        // Reads the offset held by the wrapped series.
        get { return _baseType.OuterRadiusOffset;}
        // Mapped by the "OuterRadiusOffset" case, whose label string must equal the registered
        // name for the copy to happen.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.OuterRadiusOffsetProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.CorePieSeries{TModel, TVisualElement, TSeries, TLabel}.HoverPushout"/>
    public double HoverPushout
    {
        // Reads the hover pushout held by the wrapped series.
        get { return _baseType.HoverPushout;}
        // Stored as a double and copied into _baseType.HoverPushout by its own switch case;
        // nothing else here reads it.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.HoverPushoutProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.CorePieSeries{TModel, TVisualElement, TSeries, TLabel}.RelativeInnerRadius"/>
    public double RelativeInnerRadius
    {
        // Reads the relative inner radius from the wrapped series.
        get { return _baseType.RelativeInnerRadius;}
        // Copied by the "RelativeInnerRadius" case; no range check is applied in this wrapper.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.RelativeInnerRadiusProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.CorePieSeries{TModel, TVisualElement, TSeries, TLabel}.RelativeOuterRadius"/>
    public double RelativeOuterRadius
    {
        // Reads the relative outer radius from the wrapped series.
        get { return _baseType.RelativeOuterRadius;}
        // Copied by the "RelativeOuterRadius" case; as with the other doubles, the value is passed
        // on exactly as set.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.RelativeOuterRadiusProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.CorePieSeries{TModel, TVisualElement, TSeries, TLabel}.MaxRadialColumnWidth"/>
    public double MaxRadialColumnWidth
    {
        // Reads the maximum radial column width from the wrapped series.
        get { return _baseType.MaxRadialColumnWidth;}
        // Copied unchanged into _baseType by the "MaxRadialColumnWidth" case.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.MaxRadialColumnWidthProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.CorePieSeries{TModel, TVisualElement, TSeries, TLabel}.RadialAlign"/>
    public LiveChartsCore.Measure.RadialAlignment RadialAlign
    {
        // Reads the radial alignment from the wrapped series.
        get { return _baseType.RadialAlign;}
        // The "RadialAlign" case unboxes the stored object to the RadialAlignment enum before
        // assigning it.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.RadialAlignProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.CorePieSeries{TModel, TVisualElement, TSeries, TLabel}.CornerRadius"/>
    public double CornerRadius
    {
        // Reads the corner radius held by the wrapped series.
        get { return _baseType.CornerRadius;}
        // Copied into _baseType.CornerRadius by its switch case when the property changes.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.CornerRadiusProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.CorePieSeries{TModel, TVisualElement, TSeries, TLabel}.InvertedCornerRadius"/>
    public bool InvertedCornerRadius
    {
        // Reads the flag held by the wrapped series.
        get { return _baseType.InvertedCornerRadius;}
        // Stored as bool and unboxed by the "InvertedCornerRadius" case before assignment.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.InvertedCornerRadiusProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.CorePieSeries{TModel, TVisualElement, TSeries, TLabel}.IsFillSeries"/>
    public bool IsFillSeries
    {
        // Reads the flag held by the wrapped series.
        get { return _baseType.IsFillSeries;}
        // The "IsFillSeries" case copies the new bool into _baseType.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.IsFillSeriesProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.CorePieSeries{TModel, TVisualElement, TSeries, TLabel}.IsRelativeToMinValue"/>
    public bool IsRelativeToMinValue
    {
        // Reads the flag held by the wrapped series.
        get { return _baseType.IsRelativeToMinValue;}
        // The "IsRelativeToMinValue" case copies the new bool into _baseType.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.IsRelativeToMinValueProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.CorePieSeries{TModel, TVisualElement, TSeries, TLabel}.DataLabelsPosition"/>
    public LiveChartsCore.Measure.PolarLabelsPosition DataLabelsPosition
    {
        // Reads the label position from the wrapped series.
        get { return _baseType.DataLabelsPosition;}
        // The "DataLabelsPosition" case unboxes the value to PolarLabelsPosition before assigning
        // it.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.DataLabelsPositionProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.CorePieSeries{TModel, TVisualElement, TSeries, TLabel}.ToolTipLabelFormatter"/>
    public global::System.Func<LiveChartsCore.Kernel.ChartPoint, string>? ToolTipLabelFormatter
    {
        get { return (System.Func<LiveChartsCore.Kernel.ChartPoint, string>)_baseType.ToolTipLabelFormatter;}
        // Stores the untyped formatter. The "ToolTipLabelFormatter" case casts it to the typed
        // delegate the wrapped series holds before assigning.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.ToolTipLabelFormatterProperty, value); }
    }

    /// <summary>
    /// The internal interface view reads and writes the wrapped series directly, without going
    /// through SeriesPropertiesProperty.
    /// </summary>
    LiveChartsCore.Kernel.SeriesProperties IInternalSeries.SeriesProperties
    {
        get { return ((LiveChartsCore.IInternalSeries)_baseType).SeriesProperties;}
        // Writing through IInternalSeries leaves SeriesPropertiesProperty as it was. A later
        // change of that Avalonia property replaces this value.
        set { ((LiveChartsCore.IInternalSeries)_baseType).SeriesProperties = value; }
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.SeriesProperties"/>
    public LiveChartsCore.Kernel.SeriesProperties SeriesProperties
    {
        // The public getter also reads _baseType, so it reflects values written through either
        // path.
        get { return _baseType.SeriesProperties;}
        // Goes through SeriesPropertiesProperty and the "SeriesProperties" case.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.SeriesPropertiesProperty, value); }
    }

    /// <inheritdoc/>
    public LiveChartsCore.Drawing.IDrawnElement GetMiniatureGeometry(LiveChartsCore.Kernel.ChartPoint point)
    {
        // The legend or tooltip miniature is built entirely by the wrapped series for the given
        // point.
        return _baseType.GetMiniatureGeometry(point);
    }

    /// <inheritdoc/>
    public string? GetPrimaryToolTipText(LiveChartsCore.Kernel.ChartPoint point)
    {
        // Primary tooltip text comes from the wrapped series and its formatter, which
        // ToolTipLabelFormatter feeds.
        return _baseType.GetPrimaryToolTipText(point);
    }

    /// <inheritdoc/>
    public string? GetSecondaryToolTipText(LiveChartsCore.Kernel.ChartPoint point)
    {
        // Secondary tooltip text is produced by the wrapped series as well.
        return _baseType.GetSecondaryToolTipText(point);
    }

    /// <inheritdoc/>
    public int GetStackGroup()
    {
        // Stack grouping is decided by the wrapped series; the wrapper adds no grouping of its
        // own.
        return _baseType.GetStackGroup();
    }

    /// <inheritdoc/>
    public void SoftDeleteOrDispose(LiveChartsCore.Kernel.Sketches.IChartView chart)
    {
        // Disposal or soft removal acts on the wrapped series, the object that owns the visuals.
        _baseType.SoftDeleteOrDispose(chart);
    }

    /// <inheritdoc/>
    public void RestartAnimations()
    {
        // Restarts animations on the wrapped series; AnimationsSpeed and EasingFunction set here
        // have already been copied into it.
        _baseType.RestartAnimations();
    }

    /// <inheritdoc/>
    public string? GetDataLabelText(LiveChartsCore.Kernel.ChartPoint point)
    {
        // Label text is built by the wrapped series, using any DataLabelsFormatter mapped into it.
        return _baseType.GetDataLabelText(point);
    }

    /// <inheritdoc/>
    public void RemoveFromUI(LiveChartsCore.Chart chart)
    {
        // Removes the wrapped series' visuals from the given chart.
        _baseType.RemoveFromUI(chart);
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.ConvertToTypedChartPoint(LiveChartsCore.Kernel.ChartPoint)"/>
    public LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel>? ConvertToTypedChartPoint(LiveChartsCore.Kernel.ChartPoint point)
    {
        // Converts using the wrapped series, so the typed point carries the same TModel, TVisual
        // and TLabel as this wrapper.
        return _baseType.ConvertToTypedChartPoint(point);
    }

    /// <inheritdoc/>
    public void RemoveOldPaints(LiveChartsCore.Kernel.Sketches.IChartView chart)
    {
        // Paint cleanup runs on the wrapped series, the object that holds the paints assigned
        // through Stroke, Fill and DataLabelsPaint.
        _baseType.RemoveOldPaints(chart);
    }

    /// <summary>
    /// Explicit ISeries member: the chart's request for points goes straight to the wrapped series.
    /// </summary>
    System.Collections.Generic.IEnumerable<LiveChartsCore.Kernel.ChartPoint> LiveChartsCore.ISeries.Fetch(LiveChartsCore.Chart chart)
    {
        // The cast selects the wrapped series' ISeries implementation of Fetch.
        return ((LiveChartsCore.ISeries)_baseType).Fetch(chart);
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.DataFactory"/>
    public LiveChartsCore.Kernel.Providers.DataFactory<TModel> DataFactory
    {
        // Read-only and not backed by an Avalonia property; it returns the wrapped series'
        // factory.
        get { return _baseType.DataFactory;}
    }

    /// <summary>
    /// The ISeries view of Values uses IEnumerable, while the public Values property below is typed
    /// object.
    /// </summary>
    global::System.Collections.IEnumerable? LiveChartsCore.ISeries.Values
    {
        get { return ((LiveChartsCore.ISeries)_baseType).Values;}
        // Assigns straight to _baseType, bypassing ValuesProperty and ValuesMap; only the public
        // setter goes through them.
        set { ((LiveChartsCore.ISeries)_baseType).Values = value; }
    }

    /// <summary>
    /// The wrapper has no field for the id; it lives on _baseType only.
    /// </summary>
    int LiveChartsCore.ISeries.SeriesId
    {
        get { return ((LiveChartsCore.ISeries)_baseType).SeriesId;}
        // Reading through this wrapper or through the wrapped series gives the same id, since both
        // use one storage.
        set { ((LiveChartsCore.ISeries)_baseType).SeriesId = value; }
    }

    /// <summary>
    /// The explicit ISeries formatter reads and writes the wrapped series directly.
    /// </summary>
    global::System.Func<LiveChartsCore.Kernel.ChartPoint, string>? LiveChartsCore.ISeries.DataLabelsFormatter
    {
        get { return ((LiveChartsCore.ISeries)_baseType).DataLabelsFormatter;}
        // Bypasses DataLabelsFormatterProperty. A later change to that Avalonia property
        // overwrites what is written here.
        set { ((LiveChartsCore.ISeries)_baseType).DataLabelsFormatter = value; }
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.Name"/>
    public string? SeriesName
    {
        // The Avalonia property is called SeriesName, but the value lives in the wrapped series'
        // Name.
        get { return _baseType.Name;}
        // The "SeriesName" case assigns _baseType.Name, not this object's own Name.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.SeriesNameProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.Values"/>
    public object? Values
    {
        // Returns the wrapped series' Values rather than the object stored in ValuesProperty.
        get { return _baseType.Values;}
        // Unlike the other setters, the change is handed to ValuesMap in the switch instead of
        // being assigned directly.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.ValuesProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.Pivot"/>
    public double Pivot
    {
        // Reads the pivot from the wrapped series.
        get { return _baseType.Pivot;}
        // Copied into _baseType.Pivot by the "Pivot" case.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.PivotProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.Mapping"/>
    public global::System.Func<TModel, int, LiveChartsCore.Kernel.Coordinate>? Mapping
    {
        // Reads the mapping delegate from the wrapped series.
        get { return _baseType.Mapping;}
        // The "Mapping" case casts with a nullable delegate type, so clearing the property assigns
        // null to _baseType.Mapping.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.MappingProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.GeometrySvg"/>
    public string? GeometrySvg
    {
        // Reads the SVG geometry string from the wrapped series.
        get { return _baseType.GeometrySvg;}
        // Copied as a string into _baseType.GeometrySvg; a null value is passed on as null.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.GeometrySvgProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.ZIndex"/>
    public int ZIndex
    {
        // Reads the z-index from the wrapped series.
        get { return _baseType.ZIndex;}
        // The "ZIndex" case unboxes the value as int and assigns it to the wrapped series.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.ZIndexProperty, value); }
    }

    /// <summary>
    /// Reports the wrapped series' element source, so the chart identifies this element by the
    /// wrapped series rather than by the wrapper.
    /// </summary>
    LiveChartsCore.Kernel.ChartElement LiveChartsCore.Kernel.IChartElement.ChartElementSource
    {
        get { return ((LiveChartsCore.Kernel.IChartElement)_baseType).ChartElementSource;}
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.DataLabelsFormatter"/>
    public global::System.Func<LiveChartsCore.Kernel.ChartPoint, string>? DataLabelsFormatter
    {
        // Reads the formatter from the wrapped series and returns it in the untyped delegate form
        // this property exposes.
        get { return (System.Func<LiveChartsCore.Kernel.ChartPoint, string>)_baseType.DataLabelsFormatter;}
        // Stored untyped; the "DataLabelsFormatter" case casts it to the typed delegate before
        // assigning it to _baseType.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.DataLabelsFormatterProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.IsHoverable"/>
    public bool IsHoverable
    {
        // Reads the hover flag from the wrapped series.
        get { return _baseType.IsHoverable;}
        // Copied into _baseType.IsHoverable by its switch case.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.IsHoverableProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.IsVisibleAtLegend"/>
    public bool IsVisibleAtLegend
    {
        // Reads the legend visibility flag from the wrapped series.
        get { return _baseType.IsVisibleAtLegend;}
        // Copied into _baseType.IsVisibleAtLegend by its switch case.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.IsVisibleAtLegendProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.DataPadding"/>
    public LiveChartsCore.Drawing.LvcPoint DataPadding
    {
        // Reads the data padding point from the wrapped series.
        get { return _baseType.DataPadding;}
        // The "DataPadding" case unboxes the stored value to the LvcPoint struct.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.DataPaddingProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.AnimationsSpeed"/>
    public global::System.TimeSpan? AnimationsSpeed
    {
        // Reads the animation speed from the wrapped series.
        get { return _baseType.AnimationsSpeed;}
        // The property is a nullable TimeSpan. Setting null stores null, and the switch case's
        // cast to Nullable<TimeSpan> turns it back into null rather than throwing.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.AnimationsSpeedProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.EasingFunction"/>
    public global::System.Func<float, float>? EasingFunction
    {
        // Reads the easing function from the wrapped series.
        get { return _baseType.EasingFunction;}
        // Cleared values arrive as null through the nullable delegate cast in the "EasingFunction"
        // case.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.EasingFunctionProperty, value); }
    }

    /// <summary>
    /// A read-only ISeries flag reported by the wrapped series.
    /// </summary>
    bool LiveChartsCore.ISeries.RequiresFindClosestOnPointerDown
    {
        get { return ((LiveChartsCore.ISeries)_baseType).RequiresFindClosestOnPointerDown;}
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.VisualStates"/>
    public LiveChartsCore.VisualStates.VisualStatesDictionary VisualStates
    {
        // Has no setter and no registered Avalonia property; the object comes from the wrapped
        // series.
        get { return _baseType.VisualStates;}
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.MiniatureShapeSize"/>
    public double MiniatureShapeSize
    {
        // Reads the miniature shape size from the wrapped series.
        get { return _baseType.MiniatureShapeSize;}
        // Copied into _baseType by the "MiniatureShapeSize" case.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.MiniatureShapeSizeProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.MiniatureStrokeThickness"/>
    public double MiniatureStrokeThickness
    {
        // Reads the miniature stroke thickness from the wrapped series.
        get { return _baseType.MiniatureStrokeThickness;}
        // Copied into _baseType by the "MiniatureStrokeThickness" case.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.MiniatureStrokeThicknessProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.ShowDataLabels"/>
    public bool ShowDataLabels
    {
        // Reads the label visibility flag from the wrapped series.
        get { return _baseType.ShowDataLabels;}
        // The "ShowDataLabels" case copies the bool into _baseType.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.ShowDataLabelsProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.DataLabelsPaint"/>
    public LiveChartsCore.Painting.Paint? DataLabelsPaint
    {
        // Reads the label paint from the wrapped series.
        get { return _baseType.DataLabelsPaint;}
        // Like Stroke and Fill, the default here is the Paint reference from the static default
        // series, shared by wrappers of the same closed type.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.DataLabelsPaintProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.DataLabelsSize"/>
    public double DataLabelsSize
    {
        // Reads the label size from the wrapped series.
        get { return _baseType.DataLabelsSize;}
        // Copied unchanged into _baseType.DataLabelsSize.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.DataLabelsSizeProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.DataLabelsRotation"/>
    public double DataLabelsRotation
    {
        // Reads the label rotation from the wrapped series.
        get { return _baseType.DataLabelsRotation;}
        // Copied unchanged into _baseType.DataLabelsRotation.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.DataLabelsRotationProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.DataLabelsPadding"/>
    public LiveChartsCore.Drawing.Padding DataLabelsPadding
    {
        // Reads the label padding from the wrapped series.
        get { return _baseType.DataLabelsPadding;}
        // The "DataLabelsPadding" case unboxes the value to Padding before assigning it.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.DataLabelsPaddingProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.DataLabelsMaxWidth"/>
    public double DataLabelsMaxWidth
    {
        // Reads the maximum label width from the wrapped series.
        get { return _baseType.DataLabelsMaxWidth;}
        // Copied unchanged into _baseType.DataLabelsMaxWidth.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.DataLabelsMaxWidthProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.Kernel.IChartElement.Tag"/>
    public object? Tag
    {
        // Reads the tag held by the wrapped series.
        get { return _baseType.Tag;}
        // The "Tag" case assigns the object without a cast, because both sides are typed object.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.TagProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.Kernel.IChartElement.IsVisible"/>
    public bool IsVisible
    {
        // Reads visibility from the wrapped series.
        get { return _baseType.IsVisible;}
        // Copied into _baseType.IsVisible by the last non-command case in the switch.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.IsVisibleProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.PointMeasured"/>
    public event Action<LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel>>? PointMeasured
    {
        // Handlers are stored on _baseType's event, so the wrapped series invokes them. Removing
        // through this wrapper works on the same handler list.
        add { _baseType.PointMeasured += value;}
        // A handler removed here must be the same delegate that was added, as with any event.
        remove { _baseType.PointMeasured -= value; }
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.PointMeasured"/>
    public ICommand? PointMeasuredCommand
    {
        // Command getters read the Avalonia store, because the wrapped series has no command
        // property to mirror.
        get { return (ICommand?)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.PointMeasuredCommandProperty); }
        // The first change of this property makes MapChangeToBaseType subscribe
        // ExecutePointMeasuredCommand to _baseType.PointMeasured.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.PointMeasuredCommandProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.PointCreated"/>
    public event Action<LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel>>? PointCreated
    {
        // Forwards subscription to the wrapped series' PointCreated event.
        add { _baseType.PointCreated += value;}
        remove { _baseType.PointCreated -= value; }
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.PointCreated"/>
    public ICommand? PointCreatedCommand
    {
        // Read from the Avalonia store each time the handler runs, so the command executed is
        // always the current one.
        get { return (ICommand?)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.PointCreatedCommandProperty); }
        // The first change attaches ExecutePointCreatedCommand to _baseType.PointCreated; later
        // changes only swap the stored command.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.PointCreatedCommandProperty, value); }
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.DataPointerDown"/>
    public event ChartPointsHandler<TModel, TVisual, TLabel>? DataPointerDown
    {
        // Forwards subscription to the wrapped series' DataPointerDown event.
        add { _baseType.DataPointerDown += value;}
        remove { _baseType.DataPointerDown -= value; }
    }

    /// <inheritdoc cref="LiveChartsCore.Series{TModel, TVisual, TLabel}.DataPointerDown"/>
    public ICommand? DataPointerDownCommand
    {
        // Read from the Avalonia store when the pointer-down handler runs.
        get { return (ICommand?)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.DataPointerDownCommandProperty); }
        // The first change attaches ExecuteDataPointerDownCommand to _baseType.DataPointerDown.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.DataPointerDownCommandProperty, value); }
    }

    /// <summary>
    /// ChartPointPointerHover.
    /// </summary>
    public event ChartPointHandler<TModel, TVisual, TLabel>? ChartPointPointerHover
    {
        // Forwards subscription to the wrapped series' hover event.
        add { _baseType.ChartPointPointerHover += value;}
        remove { _baseType.ChartPointPointerHover -= value; }
    }

    /// <summary>
    /// ChartPointPointerHover.
    /// </summary>
    public ICommand? ChartPointPointerHoverCommand
    {
        // Read from the Avalonia store when the hover handler runs.
        get { return (ICommand?)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.ChartPointPointerHoverCommandProperty); }
        // The first change attaches ExecuteChartPointPointerHoverCommand to the wrapped series'
        // hover event.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.ChartPointPointerHoverCommandProperty, value); }
    }

    /// <summary>
    /// ChartPointPointerHoverLost.
    /// </summary>
    public event ChartPointHandler<TModel, TVisual, TLabel>? ChartPointPointerHoverLost
    {
        // Forwards subscription to the wrapped series' hover-lost event.
        add { _baseType.ChartPointPointerHoverLost += value;}
        remove { _baseType.ChartPointPointerHoverLost -= value; }
    }

    /// <summary>
    /// ChartPointPointerHoverLost.
    /// </summary>
    public ICommand? ChartPointPointerHoverLostCommand
    {
        // Read from the Avalonia store when the hover-lost handler runs.
        get { return (ICommand?)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.ChartPointPointerHoverLostCommandProperty); }
        // The first change attaches ExecuteChartPointPointerHoverLostCommand to the wrapped
        // series' hover-lost event.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.ChartPointPointerHoverLostCommandProperty, value); }
    }

    /// <summary>
    /// ChartPointPointerDown.
    /// </summary>
    public event ChartPointHandler<TModel, TVisual, TLabel>? ChartPointPointerDown
    {
        // Forwards subscription to the wrapped series' point pointer-down event.
        add { _baseType.ChartPointPointerDown += value;}
        remove { _baseType.ChartPointPointerDown -= value; }
    }

    /// <summary>
    /// ChartPointPointerDown.
    /// </summary>
    public ICommand? ChartPointPointerDownCommand
    {
        // Read from the Avalonia store when the point pointer-down handler runs.
        get { return (ICommand?)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.ChartPointPointerDownCommandProperty); }
        // The first change attaches ExecuteChartPointPointerDownCommand to
        // _baseType.ChartPointPointerDown.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.ChartPointPointerDownCommandProperty, value); }
    }

    /// <inheritdoc cref="System.ComponentModel.INotifyPropertyChanged.PropertyChanged"/>
    public event global::System.ComponentModel.PropertyChangedEventHandler? PropertyChanged
    {
        // Subscribes to the wrapped series' notifications, not to Avalonia property changes of
        // this object; those go through the OnPropertyChanged override instead.
        add { _baseType.PropertyChanged += value;}
        remove { _baseType.PropertyChanged -= value; }
    }

    /// <summary>
    /// On chart element property changed.
    /// </summary>
    public ICommand? PropertyChangedCommand
    {
        // Read from the Avalonia store when the wrapped series raises PropertyChanged.
        get { return (ICommand?)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.PropertyChangedCommandProperty); }
        // The first change attaches ExecutePropertyChangedCommand to _baseType.PropertyChanged,
        // the same event the public PropertyChanged forwards to.
        set { SetValue(XamlPieSeries<TModel, TVisual, TLabel>.PropertyChangedCommandProperty, value); }
    }

    /// <summary>
    /// Hit testing is delegated entirely; the pointer position, strategy and findPointFor pass
    /// through unchanged.
    /// </summary>
    IEnumerable<LiveChartsCore.Kernel.ChartPoint> LiveChartsCore.ISeries.FindHitPoints(LiveChartsCore.Chart chart, LiveChartsCore.Drawing.LvcPoint pointerPosition, LiveChartsCore.Measure.FindingStrategy strategy, LiveChartsCore.Measure.FindPointFor findPointFor)
    {
        return ((LiveChartsCore.ISeries)_baseType).FindHitPoints(chart, pointerPosition, strategy, findPointFor);
    }

    /// <summary>
    /// Forwarded so hover-enter handling runs on the wrapped series, where this wrapper's event and
    /// command subscriptions are also held.
    /// </summary>
    void LiveChartsCore.ISeries.OnPointerEnter(LiveChartsCore.Kernel.ChartPoint point)
    {
        ((LiveChartsCore.ISeries)_baseType).OnPointerEnter(point);
    }

    /// <summary>
    /// Hover-leave handling likewise runs on the wrapped series.
    /// </summary>
    void LiveChartsCore.ISeries.OnPointerLeft(LiveChartsCore.Kernel.ChartPoint point)
    {
        ((LiveChartsCore.ISeries)_baseType).OnPointerLeft(point);
    }

    /// <summary>
    /// Pointer-down handling runs on the wrapped series with the same chart, points and pointer
    /// position.
    /// </summary>
    void LiveChartsCore.ISeries.OnDataPointerDown(LiveChartsCore.Kernel.Sketches.IChartView chart, IEnumerable<LiveChartsCore.Kernel.ChartPoint> points, LiveChartsCore.Drawing.LvcPoint pointer)
    {
        ((LiveChartsCore.ISeries)_baseType).OnDataPointerDown(chart, points, pointer);
    }

    /// <summary>
    /// Subscribed to _baseType.PointMeasured by MapChangeToBaseType and never unsubscribed.
    /// </summary>
    private void ExecutePointMeasuredCommand(LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel> point)
    {
        // Returns early when no command is bound or the command refuses the point. A command
        // cleared after subscription therefore leaves the permanent handler doing nothing.
        if (PointMeasuredCommand is null || !PointMeasuredCommand.CanExecute(point)) return;

        // The typed point itself is the parameter; unlike the pointer and property commands, no
        // parameter object is built.
        PointMeasuredCommand.Execute(point);
    }

    /// <summary>
    /// Subscribed to _baseType.PointCreated the first time PointCreatedCommand changes.
    /// </summary>
    private void ExecutePointCreatedCommand(LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel> point)
    {
        // Checks the currently stored command. Example: if the command was replaced after
        // subscription, the replacement is the one asked and run.
        if (PointCreatedCommand is null || !PointCreatedCommand.CanExecute(point)) return;

        PointCreatedCommand.Execute(point);
    }

    /// <summary>
    /// Matches ChartPointsHandler, so it can be attached to _baseType.DataPointerDown.
    /// </summary>
    private void ExecuteDataPointerDownCommand(LiveChartsCore.Kernel.Sketches.IChartView arg0, System.Collections.Generic.IEnumerable<LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel>> arg1)
    {
        // Builds one parameter from the chart view and the points before the null check. The same
        // object is passed to both CanExecute and Execute.
        var p = LiveChartsCore.Generators.CommandParameters.Create(arg0, arg1);
        if (DataPointerDownCommand is null || !DataPointerDownCommand.CanExecute(p)) return;

        DataPointerDownCommand.Execute(p);
    }

    /// <summary>
    /// Matches ChartPointHandler and is attached to the wrapped series' hover event.
    /// </summary>
    private void ExecuteChartPointPointerHoverCommand(LiveChartsCore.Kernel.Sketches.IChartView arg0, LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel> arg1)
    {
        // Combines the chart view and the hovered point into the single parameter an ICommand
        // accepts.
        var p = LiveChartsCore.Generators.CommandParameters.Create(arg0, arg1);
        if (ChartPointPointerHoverCommand is null || !ChartPointPointerHoverCommand.CanExecute(p)) return;

        ChartPointPointerHoverCommand.Execute(p);
    }

    /// <summary>
    /// Attached to the wrapped series' hover-lost event on the first change of its command.
    /// </summary>
    private void ExecuteChartPointPointerHoverLostCommand(LiveChartsCore.Kernel.Sketches.IChartView arg0, LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel> arg1)
    {
        // Combines the chart view and the point that lost hover into one command parameter.
        var p = LiveChartsCore.Generators.CommandParameters.Create(arg0, arg1);
        if (ChartPointPointerHoverLostCommand is null || !ChartPointPointerHoverLostCommand.CanExecute(p)) return;

        ChartPointPointerHoverLostCommand.Execute(p);
    }

    /// <summary>
    /// Attached to _baseType.ChartPointPointerDown on the first change of its command.
    /// </summary>
    private void ExecuteChartPointPointerDownCommand(LiveChartsCore.Kernel.Sketches.IChartView arg0, LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel> arg1)
    {
        // Combines the chart view and the pressed point into one command parameter.
        var p = LiveChartsCore.Generators.CommandParameters.Create(arg0, arg1);
        if (ChartPointPointerDownCommand is null || !ChartPointPointerDownCommand.CanExecute(p)) return;

        ChartPointPointerDownCommand.Execute(p);
    }

    /// <summary>
    /// Matches PropertyChangedEventHandler, so it receives the sender and the event arguments of
    /// the wrapped series' PropertyChanged.
    /// </summary>
    private void ExecutePropertyChangedCommand(object? arg0, global::System.ComponentModel.PropertyChangedEventArgs arg1)
    {
        // Combines sender and event arguments into one parameter, so the command can see which
        // property changed.
        var p = LiveChartsCore.Generators.CommandParameters.Create(arg0, arg1);
        if (PropertyChangedCommand is null || !PropertyChangedCommand.CanExecute(p)) return;

        PropertyChangedCommand.Execute(p);
    }

    /// <inheritdoc cref="global::Avalonia.Controls.Control.OnPropertyChanged"/>
    protected override void OnPropertyChanged(global::Avalonia.AvaloniaPropertyChangedEventArgs change)
    {
        // Base handling runs first, then the change is mirrored. This override holds the class's
        // only call to MapChangeToBaseType, so it is the one place Avalonia values reach
        // _baseType.
        base.OnPropertyChanged(change);
        // Called for every property change, including properties declared in base classes; names
        // without a matching case change nothing.
        MapChangeToBaseType(change.Property.Name);
    }

    /// <summary>
    /// Chooses the case by property name string, so each label must equal the registered name
    /// exactly, or that property stops reaching _baseType. A null name, the parameter's default,
    /// matches no case.
    /// </summary>
    private void MapChangeToBaseType(string? propertyName = null)
    {
        // There is no default branch: unknown names, and command names already in _setCommands,
        // fall through without effect.
        switch (propertyName)
        {
            // Reads the effective value back with GetValue rather than taking it from the change
            // arguments. Whatever Avalonia now resolves, whether local, styled or inherited, is
            // what gets assigned.
            case "Stroke":
                // The nullable cast lets a cleared paint assign null to _baseType.Stroke.
                _baseType.Stroke = (LiveChartsCore.Painting.Paint?)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.StrokeProperty);
                break;
            case "Fill":
                // Assigns the resolved Fill paint, possibly null, to the wrapped series.
                _baseType.Fill = (LiveChartsCore.Painting.Paint?)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.FillProperty);
                break;
            case "Pushout":
                // Unboxing as double is valid because PushoutProperty is registered with double.
                _baseType.Pushout = (double)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.PushoutProperty);
                break;
            case "InnerRadius":
                _baseType.InnerRadius = (double)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.InnerRadiusProperty);
                break;
            case "OuterRadiusOffset":
                _baseType.OuterRadiusOffset = (double)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.OuterRadiusOffsetProperty);
                break;
            case "HoverPushout":
                _baseType.HoverPushout = (double)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.HoverPushoutProperty);
                break;
            case "RelativeInnerRadius":
                _baseType.RelativeInnerRadius = (double)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.RelativeInnerRadiusProperty);
                break;
            case "RelativeOuterRadius":
                _baseType.RelativeOuterRadius = (double)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.RelativeOuterRadiusProperty);
                break;
            case "MaxRadialColumnWidth":
                _baseType.MaxRadialColumnWidth = (double)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.MaxRadialColumnWidthProperty);
                break;
            case "RadialAlign":
                // Unboxes to the RadialAlignment enum type the property was registered with.
                _baseType.RadialAlign = (LiveChartsCore.Measure.RadialAlignment)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.RadialAlignProperty);
                break;
            case "CornerRadius":
                _baseType.CornerRadius = (double)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.CornerRadiusProperty);
                break;
            case "InvertedCornerRadius":
                _baseType.InvertedCornerRadius = (bool)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.InvertedCornerRadiusProperty);
                break;
            case "IsFillSeries":
                _baseType.IsFillSeries = (bool)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.IsFillSeriesProperty);
                break;
            case "IsRelativeToMinValue":
                _baseType.IsRelativeToMinValue = (bool)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.IsRelativeToMinValueProperty);
                break;
            case "DataLabelsPosition":
                _baseType.DataLabelsPosition = (LiveChartsCore.Measure.PolarLabelsPosition)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.DataLabelsPositionProperty);
                break;
            case "ToolTipLabelFormatter":
                // Casts the untyped stored formatter to the typed delegate held by the wrapped
                // series; a null value casts to null.
                _baseType.ToolTipLabelFormatter = (System.Func<LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel>, System.String>)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.ToolTipLabelFormatterProperty);
                break;
            case "SeriesProperties":
                // Unboxes and assigns the SeriesProperties value; explicit writes through
                // IInternalSeries are replaced by this.
                _baseType.SeriesProperties = (LiveChartsCore.Kernel.SeriesProperties)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.SeriesPropertiesProperty);
                break;
            case "SeriesName":
                // The Avalonia name SeriesName maps to the wrapped series' Name here.
                _baseType.Name = (string?)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.SeriesNameProperty);
                break;
            case "Values":
                // The only case that does not assign directly: the stored Values object is passed
                // to ValuesMap.
                ValuesMap(GetValue(XamlPieSeries<TModel, TVisual, TLabel>.ValuesProperty));
                break;
            case "Pivot":
                _baseType.Pivot = (double)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.PivotProperty);
                break;
            case "Mapping":
                // The nullable cast means clearing Mapping assigns null rather than throwing.
                _baseType.Mapping = (System.Func<TModel, System.Int32, LiveChartsCore.Kernel.Coordinate>?)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.MappingProperty);
                break;
            case "GeometrySvg":
                _baseType.GeometrySvg = (string?)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.GeometrySvgProperty);
                break;
            case "ZIndex":
                // Unboxes the int registered for ZIndexProperty and passes it to the wrapped
                // series.
                _baseType.ZIndex = (int)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.ZIndexProperty);
                break;
            case "DataLabelsFormatter":
                // Same typed-delegate cast as the tooltip formatter, this time for data labels.
                _baseType.DataLabelsFormatter = (System.Func<LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel>, System.String>)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.DataLabelsFormatterProperty);
                break;
            case "IsHoverable":
                _baseType.IsHoverable = (bool)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.IsHoverableProperty);
                break;
            case "IsVisibleAtLegend":
                _baseType.IsVisibleAtLegend = (bool)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.IsVisibleAtLegendProperty);
                break;
            case "DataPadding":
                // Unboxes to the LvcPoint struct; the property never stores null because its type
                // is a struct.
                _baseType.DataPadding = (LiveChartsCore.Drawing.LvcPoint)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.DataPaddingProperty);
                break;
            case "AnimationsSpeed":
                // Casting null to Nullable<TimeSpan> yields null, so clearing AnimationsSpeed
                // passes null on.
                _baseType.AnimationsSpeed = (System.Nullable<System.TimeSpan>)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.AnimationsSpeedProperty);
                break;
            case "EasingFunction":
                // The nullable cast passes a cleared easing function on as null.
                _baseType.EasingFunction = (System.Func<System.Single, System.Single>?)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.EasingFunctionProperty);
                break;
            case "MiniatureShapeSize":
                _baseType.MiniatureShapeSize = (double)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.MiniatureShapeSizeProperty);
                break;
            case "MiniatureStrokeThickness":
                _baseType.MiniatureStrokeThickness = (double)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.MiniatureStrokeThicknessProperty);
                break;
            case "ShowDataLabels":
                _baseType.ShowDataLabels = (bool)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.ShowDataLabelsProperty);
                break;
            case "DataLabelsPaint":
                // Assigns the resolved label paint, possibly null, to the wrapped series.
                _baseType.DataLabelsPaint = (LiveChartsCore.Painting.Paint?)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.DataLabelsPaintProperty);
                break;
            case "DataLabelsSize":
                _baseType.DataLabelsSize = (double)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.DataLabelsSizeProperty);
                break;
            case "DataLabelsRotation":
                _baseType.DataLabelsRotation = (double)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.DataLabelsRotationProperty);
                break;
            case "DataLabelsPadding":
                // Unboxes to the Padding type registered for DataLabelsPaddingProperty.
                _baseType.DataLabelsPadding = (LiveChartsCore.Drawing.Padding)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.DataLabelsPaddingProperty);
                break;
            case "DataLabelsMaxWidth":
                _baseType.DataLabelsMaxWidth = (double)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.DataLabelsMaxWidthProperty);
                break;
            case "Tag":
                // Both sides are object, so the tag is assigned without a cast.
                _baseType.Tag = GetValue(XamlPieSeries<TModel, TVisual, TLabel>.TagProperty);
                break;
            case "IsVisible":
                // Unboxes the bool and assigns visibility to the wrapped series.
                _baseType.IsVisible = (bool)GetValue(XamlPieSeries<TModel, TVisual, TLabel>.IsVisibleProperty);
                break;
            // Matches only the first change of PointMeasuredCommand, while its name is absent from
            // _setCommands. Example: setting command A subscribes; setting B later skips this
            // case, but the handler reads B at run time; setting null leaves the handler returning
            // early.
            case "PointMeasuredCommand" when!_setCommands.Contains(nameof(PointMeasuredCommand)):
                // The name is recorded before subscribing. Every later change of this command then
                // fails the when guard.
                _setCommands.Add(nameof(PointMeasuredCommand));
                // One permanent subscription on the wrapped series; the handler looks up the
                // current command each time it fires.
                _baseType.PointMeasured += new Action<LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel>>(ExecutePointMeasuredCommand);
                break;
            // First-change-only guard for PointCreatedCommand, using the same name set.
            case "PointCreatedCommand" when!_setCommands.Contains(nameof(PointCreatedCommand)):
                _setCommands.Add(nameof(PointCreatedCommand));
                // Attaches the PointCreated handler once; replacing the command needs no new
                // subscription.
                _baseType.PointCreated += new Action<LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel>>(ExecutePointCreatedCommand);
                break;
            // First-change-only guard for DataPointerDownCommand.
            case "DataPointerDownCommand" when!_setCommands.Contains(nameof(DataPointerDownCommand)):
                _setCommands.Add(nameof(DataPointerDownCommand));
                // Wraps the handler in ChartPointsHandler, the delegate type of the wrapped
                // series' DataPointerDown event.
                _baseType.DataPointerDown += new LiveChartsCore.Kernel.Events.ChartPointsHandler<TModel, TVisual, TLabel>(ExecuteDataPointerDownCommand);
                break;
            // First-change-only guard for ChartPointPointerHoverCommand.
            case "ChartPointPointerHoverCommand" when!_setCommands.Contains(nameof(ChartPointPointerHoverCommand)):
                _setCommands.Add(nameof(ChartPointPointerHoverCommand));
                // Wraps the handler in ChartPointHandler for the wrapped series' hover event.
                _baseType.ChartPointPointerHover += new LiveChartsCore.Kernel.Events.ChartPointHandler<TModel, TVisual, TLabel>(ExecuteChartPointPointerHoverCommand);
                break;
            // First-change-only guard for ChartPointPointerHoverLostCommand.
            case "ChartPointPointerHoverLostCommand" when!_setCommands.Contains(nameof(ChartPointPointerHoverLostCommand)):
                _setCommands.Add(nameof(ChartPointPointerHoverLostCommand));
                // Wraps the handler in ChartPointHandler for the hover-lost event.
                _baseType.ChartPointPointerHoverLost += new LiveChartsCore.Kernel.Events.ChartPointHandler<TModel, TVisual, TLabel>(ExecuteChartPointPointerHoverLostCommand);
                break;
            // First-change-only guard for ChartPointPointerDownCommand.
            case "ChartPointPointerDownCommand" when!_setCommands.Contains(nameof(ChartPointPointerDownCommand)):
                _setCommands.Add(nameof(ChartPointPointerDownCommand));
                // Wraps the handler in ChartPointHandler for the wrapped series' point
                // pointer-down event.
                _baseType.ChartPointPointerDown += new LiveChartsCore.Kernel.Events.ChartPointHandler<TModel, TVisual, TLabel>(ExecuteChartPointPointerDownCommand);
                break;
            // First-change-only guard for PropertyChangedCommand, the last command case.
            case "PropertyChangedCommand" when!_setCommands.Contains(nameof(PropertyChangedCommand)):
                _setCommands.Add(nameof(PropertyChangedCommand));
                // Subscribes to the wrapped series' PropertyChanged. The command therefore runs
                // for that series' notifications, alongside any handler added through the public
                // PropertyChanged event.
                _baseType.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(ExecutePropertyChangedCommand);
                break;
        }
    }
}
