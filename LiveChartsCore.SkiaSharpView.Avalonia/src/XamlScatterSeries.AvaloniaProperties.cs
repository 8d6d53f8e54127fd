using Avalonia;
using Avalonia.Markup.Xaml;
using LiveChartsCore.Drawing;
using LiveChartsCore.Generators;
using LiveChartsCore.Kernel;
using LiveChartsCore.Measure;
using LiveChartsCore.Painting;
using System;
using System.Windows.Input;

namespace LiveChartsCore.SkiaSharpView.Avalonia;

/// <summary>
/// Defines a scatter series.
/// </summary>
/// <typeparam name="TModel">The type of the model.</typeparam>
/// <typeparam name="TVisual">The type of the visual.</typeparam>
/// <typeparam name="TLabel">The type of the label.</typeparam>
public partial class XamlScatterSeries<TModel, TVisual, TLabel>
{
    private static readonly ScatterSeries<TModel, TVisual, TLabel> _defaultScatterSeries = new();

    /// <summary>
    /// Gets the <see cref="MinGeometrySize"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<double> MinGeometrySizeProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, double>(
            nameof(MinGeometrySize),
            _defaultScatterSeries.MinGeometrySize,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="GeometrySize"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<double> GeometrySizeProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, double>(
            nameof(GeometrySize),
            _defaultScatterSeries.GeometrySize,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="ShowError"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<bool> ShowErrorProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, bool>(
            nameof(ShowError),
            _defaultScatterSeries.ShowError,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="ErrorPaint"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<Paint> ErrorPaintProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, Paint>(
            nameof(ErrorPaint),
            _defaultScatterSeries.ErrorPaint,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="StackGroup"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<int?> StackGroupProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, int?>(
            nameof(StackGroup),
            _defaultScatterSeries.StackGroup,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="Stroke"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<Paint?> StrokeProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, Paint?>(
            nameof(Stroke),
            _defaultScatterSeries.Stroke,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="Fill"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<Paint?> FillProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, Paint?>(
            nameof(Fill),
            _defaultScatterSeries.Fill,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="ScalesXAt"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<int> ScalesXAtProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, int>(
            nameof(ScalesXAt),
            _defaultScatterSeries.ScalesXAt,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="ScalesYAt"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<int> ScalesYAtProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, int>(
            nameof(ScalesYAt),
            _defaultScatterSeries.ScalesYAt,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="DataLabelsPosition"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<DataLabelsPosition> DataLabelsPositionProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, DataLabelsPosition>(
            nameof(DataLabelsPosition),
            _defaultScatterSeries.DataLabelsPosition,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="DataLabelsTranslate"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<LvcPoint?> DataLabelsTranslateProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, LvcPoint?>(
            nameof(DataLabelsTranslate),
            _defaultScatterSeries.DataLabelsTranslate,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="XToolTipLabelFormatter"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<Func<ChartPoint, string>?> XToolTipLabelFormatterProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, Func<ChartPoint, string>?>(
            nameof(XToolTipLabelFormatter),
            (Func<ChartPoint, string>?)(object?)_defaultScatterSeries.XToolTipLabelFormatter,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="YToolTipLabelFormatter"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<Func<ChartPoint, string>?> YToolTipLabelFormatterProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, Func<ChartPoint, string>?>(
            nameof(YToolTipLabelFormatter),
            (Func<ChartPoint, string>?)(object?)_defaultScatterSeries.YToolTipLabelFormatter,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="ClippingMode"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<ClipMode> ClippingModeProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, ClipMode>(
            nameof(ClippingMode),
            _defaultScatterSeries.ClippingMode,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="SeriesProperties"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<SeriesProperties> SeriesPropertiesProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, SeriesProperties>(
            nameof(SeriesProperties),
            _defaultScatterSeries.SeriesProperties,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="SeriesName"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<string?> SeriesNameProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, string?>(
            nameof(SeriesName),
            _defaultScatterSeries.Name,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="Values"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<object?> ValuesProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, object?>(
            nameof(Values),
            _defaultScatterSeries.Values,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="Pivot"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<double> PivotProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, double>(
            nameof(Pivot),
            _defaultScatterSeries.Pivot,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="Mapping"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<Func<TModel, int, Coordinate>?> MappingProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, Func<TModel, int, Coordinate>?>(
            nameof(Mapping),
            _defaultScatterSeries.Mapping,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="GeometrySvg"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<string?> GeometrySvgProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, string?>(
            nameof(GeometrySvg),
            _defaultScatterSeries.GeometrySvg,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="ZIndex"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<int> ZIndexProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, int>(
            nameof(ZIndex),
            _defaultScatterSeries.ZIndex,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="DataLabelsFormatter"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<Func<ChartPoint, string>?> DataLabelsFormatterProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, Func<ChartPoint, string>?>(
            nameof(DataLabelsFormatter),
            (Func<ChartPoint, string>?)(object?)_defaultScatterSeries.DataLabelsFormatter,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="IsHoverable"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<bool> IsHoverableProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, bool>(
            nameof(IsHoverable),
            _defaultScatterSeries.IsHoverable,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="IsVisibleAtLegend"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<bool> IsVisibleAtLegendProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, bool>(
            nameof(IsVisibleAtLegend),
            _defaultScatterSeries.IsVisibleAtLegend,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="DataPadding"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<LvcPoint> DataPaddingProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, LvcPoint>(
            nameof(DataPadding),
            _defaultScatterSeries.DataPadding,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="AnimationsSpeed"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<TimeSpan?> AnimationsSpeedProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, TimeSpan?>(
            nameof(AnimationsSpeed),
            _defaultScatterSeries.AnimationsSpeed,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="EasingFunction"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<Func<float, float>?> EasingFunctionProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, Func<float, float>?>(
            nameof(EasingFunction),
            _defaultScatterSeries.EasingFunction,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="MiniatureShapeSize"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<double> MiniatureShapeSizeProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, double>(
            nameof(MiniatureShapeSize),
            _defaultScatterSeries.MiniatureShapeSize,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="MiniatureStrokeThickness"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<double> MiniatureStrokeThicknessProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, double>(
            nameof(MiniatureStrokeThickness),
            _defaultScatterSeries.MiniatureStrokeThickness,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="ShowDataLabels"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<bool> ShowDataLabelsProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, bool>(
            nameof(ShowDataLabels),
            _defaultScatterSeries.ShowDataLabels,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="DataLabelsPaint"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<Paint?> DataLabelsPaintProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, Paint?>(
            nameof(DataLabelsPaint),
            _defaultScatterSeries.DataLabelsPaint,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="DataLabelsSize"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<double> DataLabelsSizeProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, double>(
            nameof(DataLabelsSize),
            _defaultScatterSeries.DataLabelsSize,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="DataLabelsRotation"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<double> DataLabelsRotationProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, double>(
            nameof(DataLabelsRotation),
            _defaultScatterSeries.DataLabelsRotation,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="DataLabelsPadding"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<Padding> DataLabelsPaddingProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, Padding>(
            nameof(DataLabelsPadding),
            _defaultScatterSeries.DataLabelsPadding,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="DataLabelsMaxWidth"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<double> DataLabelsMaxWidthProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, double>(
            nameof(DataLabelsMaxWidth),
            _defaultScatterSeries.DataLabelsMaxWidth,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="Tag"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<object?> TagProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, object?>(
            nameof(Tag),
            _defaultScatterSeries.Tag,
            inherits: true);

    /// <summary>
    /// Gets the <see cref="IsVisible"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<bool> IsVisibleProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, bool>(
            nameof(IsVisible),
            _defaultScatterSeries.IsVisible,
            inherits: true);

    #region events

    /// <summary>
    /// Gets the <see cref="PointMeasuredCommand"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> PointMeasuredCommandProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, ICommand?>(
            nameof(PointMeasuredCommand),
            inherits: true);

    /// <summary>
    /// Gets the <see cref="PointCreatedCommand"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> PointCreatedCommandProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, ICommand?>(
            nameof(PointCreatedCommand),
            inherits: true);

    /// <summary>
    /// Gets the <see cref="DataPointerDownCommand"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> DataPointerDownCommandProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, ICommand?>(
            nameof(DataPointerDownCommand),
            inherits: true);

    /// <summary>
    /// Gets the <see cref="ChartPointPointerHoverCommand"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> ChartPointPointerHoverCommandProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, ICommand?>(
            nameof(ChartPointPointerHoverCommand),
            inherits: true);

    /// <summary>
    /// Gets the <see cref="ChartPointPointerHoverLostCommand"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> ChartPointPointerHoverLostCommandProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, ICommand?>(
            nameof(ChartPointPointerHoverLostCommand),
            inherits: true);

    /// <summary>
    /// Gets the <see cref="ChartPointPointerDownCommand"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> ChartPointPointerDownCommandProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, ICommand?>(
            nameof(ChartPointPointerDownCommand),
            inherits: true);

    /// <summary>
    /// Gets the <see cref="PropertyChangedCommand"/> property definition.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> PropertyChangedCommandProperty =
        AvaloniaProperty.Register<XamlScatterSeries<TModel, TVisual, TLabel>, ICommand?>(
            nameof(PropertyChangedCommand),
            inherits: true);

    #endregion
}
