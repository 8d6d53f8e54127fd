using LiveChartsCore.Generators;
using LiveChartsCore.Drawing;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using System.Collections.Concurrent;
using Avalonia;
using Avalonia.Controls;
using LiveChartsCore.SkiaSharpView.Avalonia.Drawing;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Kernel.Events;
using LiveChartsCore.VisualStates;
using LiveChartsCore.Painting;
using LiveChartsCore.Measure;
using LiveChartsCore.Kernel.Providers;
using LiveChartsCore.SkiaSharpView;

namespace LiveChartsCore.SkiaSharpView.Avalonia;

public partial class XamlRowSeries<TModel, TVisual, TLabel> :
    IBarSeries,
    ICartesianSeries,
    ISeries,
    IChartElement,
    INotifyPropertyChanged,
    IStrokedAndFilled,
    IErrorSeries,
    IInternalSeries,
    IXamlWrapper<RowSeries<TModel, TVisual, TLabel>>
    where TVisual : BoundedDrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
{
    private static readonly RowSeries<TModel, TVisual, TLabel> _defaultRowSeries = new RowSeries<TModel, TVisual, TLabel>();

    /// <summary>
    /// Identifies the Padding avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<double> PaddingProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, double>(nameof(Padding), defaultValue: _defaultRowSeries.Padding, inherits: true);

    /// <summary>
    /// Gets or sets the Padding.
    /// </summary>
    public double Padding
    {
        get => _baseType.Padding;
        set => SetValue(PaddingProperty, value);
    }

    /// <summary>
    /// Identifies the MaxBarWidth avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<double> MaxBarWidthProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, double>(nameof(MaxBarWidth), defaultValue: _defaultRowSeries.MaxBarWidth, inherits: true);

    /// <summary>
    /// Gets or sets the MaxBarWidth.
    /// </summary>
    public double MaxBarWidth
    {
        get => _baseType.MaxBarWidth;
        set => SetValue(MaxBarWidthProperty, value);
    }

    /// <summary>
    /// Identifies the IgnoresBarPosition avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<bool> IgnoresBarPositionProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, bool>(nameof(IgnoresBarPosition), defaultValue: _defaultRowSeries.IgnoresBarPosition, inherits: true);

    /// <summary>
    /// Gets or sets the IgnoresBarPosition.
    /// </summary>
    public bool IgnoresBarPosition
    {
        get => _baseType.IgnoresBarPosition;
        set => SetValue(IgnoresBarPositionProperty, value);
    }

    /// <summary>
    /// Identifies the Rx avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<double> RxProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, double>(nameof(Rx), defaultValue: _defaultRowSeries.Rx, inherits: true);

    /// <summary>
    /// Gets or sets the Rx.
    /// </summary>
    public double Rx
    {
        get => _baseType.Rx;
        set => SetValue(RxProperty, value);
    }

    /// <summary>
    /// Identifies the Ry avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<double> RyProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, double>(nameof(Ry), defaultValue: _defaultRowSeries.Ry, inherits: true);

    /// <summary>
    /// Gets or sets the Ry.
    /// </summary>
    public double Ry
    {
        get => _baseType.Ry;
        set => SetValue(RyProperty, value);
    }

    /// <summary>
    /// Identifies the ShowError avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<bool> ShowErrorProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, bool>(nameof(ShowError), defaultValue: _defaultRowSeries.ShowError, inherits: true);

    /// <summary>
    /// Gets or sets the ShowError.
    /// </summary>
    public bool ShowError
    {
        get => _baseType.ShowError;
        set => SetValue(ShowErrorProperty, value);
    }

    /// <summary>
    /// Identifies the ErrorPaint avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<LiveChartsCore.Painting.Paint?> ErrorPaintProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, LiveChartsCore.Painting.Paint?>(nameof(ErrorPaint), defaultValue: _defaultRowSeries.ErrorPaint, inherits: true);

    /// <summary>
    /// Gets or sets the ErrorPaint.
    /// </summary>
    public LiveChartsCore.Painting.Paint? ErrorPaint
    {
        get => _baseType.ErrorPaint;
        set => SetValue(ErrorPaintProperty, value);
    }

    /// <summary>
    /// Identifies the Stroke avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<LiveChartsCore.Painting.Paint?> StrokeProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, LiveChartsCore.Painting.Paint?>(nameof(Stroke), defaultValue: _defaultRowSeries.Stroke, inherits: true);

    /// <summary>
    /// Gets or sets the Stroke.
    /// </summary>
    public LiveChartsCore.Painting.Paint? Stroke
    {
        get => _baseType.Stroke;
        set => SetValue(StrokeProperty, value);
    }

    /// <summary>
    /// Identifies the Fill avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<LiveChartsCore.Painting.Paint?> FillProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, LiveChartsCore.Painting.Paint?>(nameof(Fill), defaultValue: _defaultRowSeries.Fill, inherits: true);

    /// <summary>
    /// Gets or sets the Fill.
    /// </summary>
    public LiveChartsCore.Painting.Paint? Fill
    {
        get => _baseType.Fill;
        set => SetValue(FillProperty, value);
    }

    /// <summary>
    /// Identifies the ScalesXAt avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<int> ScalesXAtProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, int>(nameof(ScalesXAt), defaultValue: _defaultRowSeries.ScalesXAt, inherits: true);

    /// <summary>
    /// Gets or sets the ScalesXAt.
    /// </summary>
    public int ScalesXAt
    {
        get => _baseType.ScalesXAt;
        set => SetValue(ScalesXAtProperty, value);
    }

    /// <summary>
    /// Identifies the ScalesYAt avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<int> ScalesYAtProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, int>(nameof(ScalesYAt), defaultValue: _defaultRowSeries.ScalesYAt, inherits: true);

    /// <summary>
    /// Gets or sets the ScalesYAt.
    /// </summary>
    public int ScalesYAt
    {
        get => _baseType.ScalesYAt;
        set => SetValue(ScalesYAtProperty, value);
    }

    /// <summary>
    /// Identifies the DataLabelsPosition avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<LiveChartsCore.Measure.DataLabelsPosition> DataLabelsPositionProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, LiveChartsCore.Measure.DataLabelsPosition>(nameof(DataLabelsPosition), defaultValue: _defaultRowSeries.DataLabelsPosition, inherits: true);

    /// <summary>
    /// Gets or sets the DataLabelsPosition.
    /// </summary>
    public LiveChartsCore.Measure.DataLabelsPosition DataLabelsPosition
    {
        get => _baseType.DataLabelsPosition;
        set => SetValue(DataLabelsPositionProperty, value);
    }

    /// <summary>
    /// Identifies the DataLabelsTranslate avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<LvcPoint?> DataLabelsTranslateProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, LvcPoint?>(nameof(DataLabelsTranslate), defaultValue: _defaultRowSeries.DataLabelsTranslate, inherits: true);

    /// <summary>
    /// Gets or sets the DataLabelsTranslate.
    /// </summary>
    public LvcPoint? DataLabelsTranslate
    {
        get => _baseType.DataLabelsTranslate;
        set => SetValue(DataLabelsTranslateProperty, value);
    }

    /// <summary>
    /// Identifies the XToolTipLabelFormatter avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<Func<ChartPoint, string>?> XToolTipLabelFormatterProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, Func<ChartPoint, string>?>(nameof(XToolTipLabelFormatter), defaultValue: (Func<ChartPoint, string>?)(object?)_defaultRowSeries.XToolTipLabelFormatter, inherits: true);

    /// <summary>
    /// Gets or sets the XToolTipLabelFormatter.
    /// </summary>
    public Func<ChartPoint, string>? XToolTipLabelFormatter
    {
        get => (Func<ChartPoint, string>?)(object?)_baseType.XToolTipLabelFormatter;
        set => SetValue(XToolTipLabelFormatterProperty, value);
    }

    /// <summary>
    /// Identifies the YToolTipLabelFormatter avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<Func<ChartPoint, string>?> YToolTipLabelFormatterProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, Func<ChartPoint, string>?>(nameof(YToolTipLabelFormatter), defaultValue: (Func<ChartPoint, string>?)(object?)_defaultRowSeries.YToolTipLabelFormatter, inherits: true);

    /// <summary>
    /// Gets or sets the YToolTipLabelFormatter.
    /// </summary>
    public Func<ChartPoint, string>? YToolTipLabelFormatter
    {
        get => (Func<ChartPoint, string>?)(object?)_baseType.YToolTipLabelFormatter;
        set => SetValue(YToolTipLabelFormatterProperty, value);
    }

    /// <summary>
    /// Identifies the ClippingMode avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<LiveChartsCore.Measure.ClipMode> ClippingModeProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, LiveChartsCore.Measure.ClipMode>(nameof(ClippingMode), defaultValue: _defaultRowSeries.ClippingMode, inherits: true);

    /// <summary>
    /// Gets or sets the ClippingMode.
    /// </summary>
    public LiveChartsCore.Measure.ClipMode ClippingMode
    {
        get => _baseType.ClippingMode;
        set => SetValue(ClippingModeProperty, value);
    }

    /// <summary>
    /// Identifies the SeriesProperties avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<SeriesProperties> SeriesPropertiesProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, SeriesProperties>(nameof(SeriesProperties), defaultValue: _defaultRowSeries.SeriesProperties, inherits: true);

    /// <summary>
    /// Gets or sets the SeriesProperties.
    /// </summary>
    public LiveChartsCore.Kernel.SeriesProperties SeriesProperties
    {
        get => _baseType.SeriesProperties;
        set => SetValue(SeriesPropertiesProperty, value);
    }

    /// <summary>
    /// Identifies the SeriesName avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<string?> SeriesNameProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, string?>(nameof(SeriesName), defaultValue: _defaultRowSeries.Name, inherits: true);

    /// <summary>
    /// Gets or sets the SeriesName.
    /// </summary>
    public string? SeriesName
    {
        get => _baseType.Name;
        set => SetValue(SeriesNameProperty, value);
    }

    /// <summary>
    /// Identifies the Values avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<object?> ValuesProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, object?>(nameof(Values), defaultValue: _defaultRowSeries.Values, inherits: true);

    /// <summary>
    /// Gets or sets the Values.
    /// </summary>
    public object? Values
    {
        get => _baseType.Values;
        set => SetValue(ValuesProperty, value);
    }

    /// <summary>
    /// Identifies the Pivot avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<double> PivotProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, double>(nameof(Pivot), defaultValue: _defaultRowSeries.Pivot, inherits: true);

    /// <summary>
    /// Gets or sets the Pivot.
    /// </summary>
    public double Pivot
    {
        get => _baseType.Pivot;
        set => SetValue(PivotProperty, value);
    }

    /// <summary>
    /// Identifies the Mapping avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<Func<TModel, int, Coordinate>?> MappingProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, Func<TModel, int, Coordinate>?>(nameof(Mapping), defaultValue: _defaultRowSeries.Mapping, inherits: true);

    /// <summary>
    /// Gets or sets the Mapping.
    /// </summary>
    public Func<TModel, int, Coordinate>? Mapping
    {
        get => _baseType.Mapping;
        set => SetValue(MappingProperty, value);
    }

    /// <summary>
    /// Identifies the GeometrySvg avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<string?> GeometrySvgProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, string?>(nameof(GeometrySvg), defaultValue: _defaultRowSeries.GeometrySvg, inherits: true);

    /// <summary>
    /// Gets or sets the GeometrySvg.
    /// </summary>
    public string? GeometrySvg
    {
        get => _baseType.GeometrySvg;
        set => SetValue(GeometrySvgProperty, value);
    }

    /// <summary>
    /// Identifies the ZIndex avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<int> ZIndexProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, int>(nameof(ZIndex), defaultValue: _defaultRowSeries.ZIndex, inherits: true);

    /// <summary>
    /// Gets or sets the ZIndex.
    /// </summary>
    public int ZIndex
    {
        get => _baseType.ZIndex;
        set => SetValue(ZIndexProperty, value);
    }

    /// <summary>
    /// Identifies the DataLabelsFormatter avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<Func<ChartPoint, string>?> DataLabelsFormatterProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, Func<ChartPoint, string>?>(nameof(DataLabelsFormatter), defaultValue: (Func<ChartPoint, string>?)(object?)_defaultRowSeries.DataLabelsFormatter, inherits: true);

    /// <summary>
    /// Gets or sets the DataLabelsFormatter.
    /// </summary>
    public Func<ChartPoint, string>? DataLabelsFormatter
    {
        get => (Func<ChartPoint, string>?)(object?)_baseType.DataLabelsFormatter;
        set => SetValue(DataLabelsFormatterProperty, value);
    }

    /// <summary>
    /// Identifies the IsHoverable avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<bool> IsHoverableProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, bool>(nameof(IsHoverable), defaultValue: _defaultRowSeries.IsHoverable, inherits: true);

    /// <summary>
    /// Gets or sets the IsHoverable.
    /// </summary>
    public bool IsHoverable
    {
        get => _baseType.IsHoverable;
        set => SetValue(IsHoverableProperty, value);
    }

    /// <summary>
    /// Identifies the IsVisibleAtLegend avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<bool> IsVisibleAtLegendProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, bool>(nameof(IsVisibleAtLegend), defaultValue: _defaultRowSeries.IsVisibleAtLegend, inherits: true);

    /// <summary>
    /// Gets or sets the IsVisibleAtLegend.
    /// </summary>
    public bool IsVisibleAtLegend
    {
        get => _baseType.IsVisibleAtLegend;
        set => SetValue(IsVisibleAtLegendProperty, value);
    }

    /// <summary>
    /// Identifies the DataPadding avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<LvcPoint> DataPaddingProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, LvcPoint>(nameof(DataPadding), defaultValue: _defaultRowSeries.DataPadding, inherits: true);

    /// <summary>
    /// Gets or sets the DataPadding.
    /// </summary>
    public LvcPoint DataPadding
    {
        get => _baseType.DataPadding;
        set => SetValue(DataPaddingProperty, value);
    }

    /// <summary>
    /// Identifies the AnimationsSpeed avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<TimeSpan?> AnimationsSpeedProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, TimeSpan?>(nameof(AnimationsSpeed), defaultValue: _defaultRowSeries.AnimationsSpeed, inherits: true);

    /// <summary>
    /// Gets or sets the AnimationsSpeed.
    /// </summary>
    public TimeSpan? AnimationsSpeed
    {
        get => _baseType.AnimationsSpeed;
        set => SetValue(AnimationsSpeedProperty, value);
    }

    /// <summary>
    /// Identifies the EasingFunction avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<Func<float, float>?> EasingFunctionProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, Func<float, float>?>(nameof(EasingFunction), defaultValue: _defaultRowSeries.EasingFunction, inherits: true);

    /// <summary>
    /// Gets or sets the EasingFunction.
    /// </summary>
    public Func<float, float>? EasingFunction
    {
        get => _baseType.EasingFunction;
        set => SetValue(EasingFunctionProperty, value);
    }

    /// <summary>
    /// Identifies the MiniatureShapeSize avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<double> MiniatureShapeSizeProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, double>(nameof(MiniatureShapeSize), defaultValue: _defaultRowSeries.MiniatureShapeSize, inherits: true);

    /// <summary>
    /// Gets or sets the MiniatureShapeSize.
    /// </summary>
    public double MiniatureShapeSize
    {
        get => _baseType.MiniatureShapeSize;
        set => SetValue(MiniatureShapeSizeProperty, value);
    }

    /// <summary>
    /// Identifies the MiniatureStrokeThickness avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<double> MiniatureStrokeThicknessProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, double>(nameof(MiniatureStrokeThickness), defaultValue: _defaultRowSeries.MiniatureStrokeThickness, inherits: true);

    /// <summary>
    /// Gets or sets the MiniatureStrokeThickness.
    /// </summary>
    public double MiniatureStrokeThickness
    {
        get => _baseType.MiniatureStrokeThickness;
        set => SetValue(MiniatureStrokeThicknessProperty, value);
    }

    /// <summary>
    /// Identifies the ShowDataLabels avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<bool> ShowDataLabelsProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, bool>(nameof(ShowDataLabels), defaultValue: _defaultRowSeries.ShowDataLabels, inherits: true);

    /// <summary>
    /// Gets or sets the ShowDataLabels.
    /// </summary>
    public bool ShowDataLabels
    {
        get => _baseType.ShowDataLabels;
        set => SetValue(ShowDataLabelsProperty, value);
    }

    /// <summary>
    /// Identifies the DataLabelsPaint avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<LiveChartsCore.Painting.Paint?> DataLabelsPaintProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, LiveChartsCore.Painting.Paint?>(nameof(DataLabelsPaint), defaultValue: _defaultRowSeries.DataLabelsPaint, inherits: true);

    /// <summary>
    /// Gets or sets the DataLabelsPaint.
    /// </summary>
    public LiveChartsCore.Painting.Paint? DataLabelsPaint
    {
        get => _baseType.DataLabelsPaint;
        set => SetValue(DataLabelsPaintProperty, value);
    }

    /// <summary>
    /// Identifies the DataLabelsSize avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<double> DataLabelsSizeProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, double>(nameof(DataLabelsSize), defaultValue: _defaultRowSeries.DataLabelsSize, inherits: true);

    /// <summary>
    /// Gets or sets the DataLabelsSize.
    /// </summary>
    public double DataLabelsSize
    {
        get => _baseType.DataLabelsSize;
        set => SetValue(DataLabelsSizeProperty, value);
    }

    /// <summary>
    /// Identifies the DataLabelsRotation avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<double> DataLabelsRotationProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, double>(nameof(DataLabelsRotation), defaultValue: _defaultRowSeries.DataLabelsRotation, inherits: true);

    /// <summary>
    /// Gets or sets the DataLabelsRotation.
    /// </summary>
    public double DataLabelsRotation
    {
        get => _baseType.DataLabelsRotation;
        set => SetValue(DataLabelsRotationProperty, value);
    }

    /// <summary>
    /// Identifies the DataLabelsPadding avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<LiveChartsCore.Drawing.Padding> DataLabelsPaddingProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, LiveChartsCore.Drawing.Padding>(nameof(DataLabelsPadding), defaultValue: _defaultRowSeries.DataLabelsPadding, inherits: true);

    /// <summary>
    /// Gets or sets the DataLabelsPadding.
    /// </summary>
    public LiveChartsCore.Drawing.Padding DataLabelsPadding
    {
        get => _baseType.DataLabelsPadding;
        set => SetValue(DataLabelsPaddingProperty, value);
    }

    /// <summary>
    /// Identifies the DataLabelsMaxWidth avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<double> DataLabelsMaxWidthProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, double>(nameof(DataLabelsMaxWidth), defaultValue: _defaultRowSeries.DataLabelsMaxWidth, inherits: true);

    /// <summary>
    /// Gets or sets the DataLabelsMaxWidth.
    /// </summary>
    public double DataLabelsMaxWidth
    {
        get => _baseType.DataLabelsMaxWidth;
        set => SetValue(DataLabelsMaxWidthProperty, value);
    }

    /// <summary>
    /// Identifies the Tag avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<object?> TagProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, object?>(nameof(Tag), defaultValue: _defaultRowSeries.Tag, inherits: true);

    /// <summary>
    /// Gets or sets the Tag.
    /// </summary>
    public object? Tag
    {
        get => _baseType.Tag;
        set => SetValue(TagProperty, value);
    }

    /// <summary>
    /// Identifies the IsVisible avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<bool> IsVisibleProperty =
        AvaloniaProperty.Register<XamlRowSeries<TModel, TVisual, TLabel>, bool>(nameof(IsVisible), defaultValue: _defaultRowSeries.IsVisible, inherits: true);

    /// <summary>
    /// Gets or sets the IsVisible.
    /// </summary>
    public bool IsVisible
    {
        get => _baseType.IsVisible;
        set => SetValue(IsVisibleProperty, value);
    }

    /// <summary>
    /// Identifies the PointMeasuredCommand avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> PointMeasuredCommandProperty =
        AvaloniaProperty.Register<
            XamlRowSeries<TModel, TVisual, TLabel>,
            ICommand?>(
                nameof(PointMeasuredCommand),
                defaultValue: null,
                inherits: true,
                defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Occurs when a point has been measure.
    /// </summary>
    public event Action<ChartPoint<TModel, TVisual, TLabel>> PointMeasured
    {
        add => _baseType.PointMeasured += value;
        remove => _baseType.PointMeasured -= value;
    }

    /// <summary>
    /// internal command usage only.
    /// </summary>
    public ICommand? PointMeasuredCommand
    {
        get => (ICommand)GetValue(PointMeasuredCommandProperty);
        set => SetValue(PointMeasuredCommandProperty, value);
    }

    /// <summary>
    /// Identifies the PointCreatedCommand avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> PointCreatedCommandProperty =
        AvaloniaProperty.Register<
            XamlRowSeries<TModel, TVisual, TLabel>,
            ICommand?>(
                nameof(PointCreatedCommand),
                defaultValue: null,
                inherits: true,
                defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Occurs when a point has been created in a chart.
    /// </summary>
    public event Action<ChartPoint<TModel, TVisual, TLabel>> PointCreated
    {
        add => _baseType.PointCreated += value;
        remove => _baseType.PointCreated -= value;
    }

    /// <summary>
    /// internal command usage only.
    /// </summary>
    public ICommand? PointCreatedCommand
    {
        get => (ICommand)GetValue(PointCreatedCommandProperty);
        set => SetValue(PointCreatedCommandProperty, value);
    }

    /// <summary>
    /// Identifies the DataPointerDownCommand avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> DataPointerDownCommandProperty =
        AvaloniaProperty.Register<
            XamlRowSeries<TModel, TVisual, TLabel>,
            ICommand?>(
                nameof(DataPointerDownCommand),
                defaultValue: null,
                inherits: true,
                defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Occurs when a series is pointer down.
    /// </summary>
    public event ChartPointsHandler<TModel, TVisual, TLabel> DataPointerDown
    {
        add => _baseType.DataPointerDown += value;
        remove => _baseType.DataPointerDown -= value;
    }

    /// <summary>
    /// internal command usage only.
    /// </summary>
    public ICommand? DataPointerDownCommand
    {
        get => (ICommand)GetValue(DataPointerDownCommandProperty);
        set => SetValue(DataPointerDownCommandProperty, value);
    }

    /// <summary>
    /// Identifies the ChartPointPointerHoverCommand avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> ChartPointPointerHoverCommandProperty =
        AvaloniaProperty.Register<
            XamlRowSeries<TModel, TVisual, TLabel>,
            ICommand?>(
                nameof(ChartPointPointerHoverCommand),
                defaultValue: null,
                inherits: true,
                defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Occurs when a chart point is pointer hover.
    /// </summary>
    public event ChartPointHandler<TModel, TVisual, TLabel> ChartPointPointerHover
    {
        add => _baseType.ChartPointPointerHover += value;
        remove => _baseType.ChartPointPointerHover -= value;
    }

    /// <summary>
    /// internal command usage only.
    /// </summary>
    public ICommand? ChartPointPointerHoverCommand
    {
        get => (ICommand)GetValue(ChartPointPointerHoverCommandProperty);
        set => SetValue(ChartPointPointerHoverCommandProperty, value);
    }

    /// <summary>
    /// Identifies the ChartPointPointerHoverLostCommand avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> ChartPointPointerHoverLostCommandProperty =
        AvaloniaProperty.Register<
            XamlRowSeries<TModel, TVisual, TLabel>,
            ICommand?>(
                nameof(ChartPointPointerHoverLostCommand),
                defaultValue: null,
                inherits: true,
                defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Occurs when a chart point is pointer hover lost.
    /// </summary>
    public event ChartPointHandler<TModel, TVisual, TLabel> ChartPointPointerHoverLost
    {
        add => _baseType.ChartPointPointerHoverLost += value;
        remove => _baseType.ChartPointPointerHoverLost -= value;
    }

    /// <summary>
    /// internal command usage only.
    /// </summary>
    public ICommand? ChartPointPointerHoverLostCommand
    {
        get => (ICommand)GetValue(ChartPointPointerHoverLostCommandProperty);
        set => SetValue(ChartPointPointerHoverLostCommandProperty, value);
    }

    /// <summary>
    /// Identifies the ChartPointPointerDownCommand avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> ChartPointPointerDownCommandProperty =
        AvaloniaProperty.Register<
            XamlRowSeries<TModel, TVisual, TLabel>,
            ICommand?>(
                nameof(ChartPointPointerDownCommand),
                defaultValue: null,
                inherits: true,
                defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Occurs when a chart point is pointer down.
    /// </summary>
    public event ChartPointHandler<TModel, TVisual, TLabel> ChartPointPointerDown
    {
        add => _baseType.ChartPointPointerDown += value;
        remove => _baseType.ChartPointPointerDown -= value;
    }

    /// <summary>
    /// internal command usage only.
    /// </summary>
    public ICommand? ChartPointPointerDownCommand
    {
        get => (ICommand)GetValue(ChartPointPointerDownCommandProperty);
        set => SetValue(ChartPointPointerDownCommandProperty, value);
    }

    /// <summary>
    /// Identifies the PropertyChangedCommand avalonia property.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> PropertyChangedCommandProperty =
        AvaloniaProperty.Register<
            XamlRowSeries<TModel, TVisual, TLabel>,
            ICommand?>(
                nameof(PropertyChangedCommand),
                defaultValue: null,
                inherits: true,
                defaultBindingMode: global::Avalonia.Data.BindingMode.OneWay);

    /// <summary>
    /// Occurs when a property changes.
    /// </summary>
    public event PropertyChangedEventHandler? PropertyChanged
    {
        add => _baseType.PropertyChanged += value;
        remove => _baseType.PropertyChanged -= value;
    }

    /// <summary>
    /// internal command usage only.
    /// </summary>
    public ICommand? PropertyChangedCommand
    {
        get => (ICommand)GetValue(PropertyChangedCommandProperty);
        set => SetValue(PropertyChangedCommandProperty, value);
    }

    /// <inheritdoc cref="IChartElement.Invalidate" />
    public void Invalidate(Chart chart)
    {
        _baseType.Invalidate(chart);
    }

    /// <inheritdoc cref="ICartesianSeries.XToolTipLabelFormatter" />
    Func<ChartPoint, string>? ICartesianSeries.XToolTipLabelFormatter
    {
        get => ((ICartesianSeries)_baseType).XToolTipLabelFormatter;
        set => ((ICartesianSeries)_baseType).XToolTipLabelFormatter = value;
    }

    /// <inheritdoc cref="ICartesianSeries.YToolTipLabelFormatter" />
    Func<ChartPoint, string>? ICartesianSeries.YToolTipLabelFormatter
    {
        get => ((ICartesianSeries)_baseType).YToolTipLabelFormatter;
        set => ((ICartesianSeries)_baseType).YToolTipLabelFormatter = value;
    }

    /// <inheritdoc cref="ICartesianSeries.GetBounds" />
    public SeriesBounds GetBounds(LiveChartsCore.Chart chart, ICartesianAxis secondaryAxis, ICartesianAxis primaryAxis)
    {
        return _baseType.GetBounds(chart, secondaryAxis, primaryAxis);
    }

    /// <inheritdoc cref="IInternalSeries.SeriesProperties" />
    LiveChartsCore.Kernel.SeriesProperties IInternalSeries.SeriesProperties
    {
        get => ((IInternalSeries)_baseType).SeriesProperties;
        set => ((IInternalSeries)_baseType).SeriesProperties = value;
    }

    /// <inheritdoc cref="IInternalSeries.GetMiniatureGeometry" />
    public LiveChartsCore.Drawing.IDrawnElement GetMiniatureGeometry(ChartPoint point)
    {
        return _baseType.GetMiniatureGeometry(point);
    }

    /// <inheritdoc cref="IInternalSeries.GetPrimaryToolTipText" />
    public string GetPrimaryToolTipText(ChartPoint point)
    {
        return _baseType.GetPrimaryToolTipText(point);
    }

    /// <inheritdoc cref="IInternalSeries.GetSecondaryToolTipText" />
    public string GetSecondaryToolTipText(ChartPoint point)
    {
        return _baseType.GetSecondaryToolTipText(point);
    }

    /// <inheritdoc cref="IInternalSeries.SoftDeleteOrDispose(IChartView)" />
    public void SoftDeleteOrDispose(IChartView chart)
    {
        _baseType.SoftDeleteOrDispose(chart);
    }

    /// <inheritdoc cref="ISeries.Name" />
    string? LiveChartsCore.ISeries.Name { set => Name = value; }

    /// <inheritdoc cref="ISeries.DataFactory" />
    public DataFactory<TModel> DataFactory => _baseType.DataFactory;

    /// <inheritdoc cref="ISeries.VisualStates" />
    public VisualStatesDictionary VisualStates => _baseType.VisualStates;

    /// <inheritdoc cref="ISeries.Values" />
    IEnumerable ISeries.Values { get => ((ISeries)_baseType).Values; set => ((ISeries)_baseType).Values = value; }

    /// <inheritdoc cref="ISeries.SeriesId" />
    int ISeries.SeriesId { get => ((ISeries)_baseType).SeriesId; set => ((ISeries)_baseType).SeriesId = value; }

    /// <inheritdoc cref="ISeries.Fetch(Chart)" />
    IEnumerable<ChartPoint> ISeries.Fetch(Chart chart)
    {
        return ((ISeries)_baseType).Fetch(chart);
    }

    /// <inheritdoc cref="ISeries.DataLabelsFormatter" />
    Func<ChartPoint, string>? ISeries.DataLabelsFormatter
    {
         get => ((ISeries)_baseType).DataLabelsFormatter;
         set => ((ISeries)_baseType).DataLabelsFormatter = value;
    }

    /// <inheritdoc cref="ISeries.RequiresFindClosestOnPointerDown" />
    bool ISeries.RequiresFindClosestOnPointerDown => ((ISeries)_baseType).RequiresFindClosestOnPointerDown;

    /// <inheritdoc cref="ISeries.FindHitPoints" />
    IEnumerable<ChartPoint> ISeries.FindHitPoints(Chart chart, LvcPoint pointerPosition, FindingStrategy strategy, FindPointFor findPointFor)
    {
        return ((ISeries)_baseType).FindHitPoints(chart, pointerPosition, strategy, findPointFor);
    }

    /// <inheritdoc cref="ISeries.OnPointerEnter(ChartPoint)" />
    void ISeries.OnPointerEnter(ChartPoint point)
    {
        ((ISeries)_baseType).OnPointerEnter(point);
    }

    /// <inheritdoc cref="ISeries.OnPointerLeft(ChartPoint)" />
    void ISeries.OnPointerLeft(ChartPoint point)
    {
        ((ISeries)_baseType).OnPointerLeft(point);
    }

    /// <inheritdoc cref="ISeries.OnDataPointerDown(IChartView, IEnumerable{ChartPoint},LvcPoint)" />
    void ISeries.OnDataPointerDown(IChartView chart, IEnumerable<ChartPoint> points, LvcPoint pointer)
    {
        ((ISeries)_baseType).OnDataPointerDown(chart, points, pointer);
    }

    /// <inheritdoc cref="IChartElement.GetStackGroup" />
    public int GetStackGroup()
    {
        return _baseType.GetStackGroup();
    }

    /// <inheritdoc cref="ISeries.RestartAnimations" />
    public void RestartAnimations()
    {
        _baseType.RestartAnimations();
    }

    /// <inheritdoc cref="ISeries.GetDataLabelText(ChartPoint)" />
    public string GetDataLabelText(ChartPoint point)
    {
        return _baseType.GetDataLabelText(point);
    }

    /// <inheritdoc cref="IChartElement.ChartElementSource" />
    ChartElement IChartElement.ChartElementSource => ((IChartElement)_baseType).ChartElementSource;

    /// <inheritdoc cref="IChartElement.RemoveFromUI(Chart)"/>
    public void RemoveFromUI(Chart chart)
    {
        _baseType.RemoveFromUI(chart);
    }

    /// <inheritdoc cref="ISeries.ConvertToTypedChartPoint(ChartPoint)"/>
    public ChartPoint<TModel, TVisual, TLabel> ConvertToTypedChartPoint(ChartPoint point)
    {
        return _baseType.ConvertToTypedChartPoint(point);
    }

    /// <inheritdoc cref="IChartElement.RemoveOldPaints(IChartView)"/>
    public void RemoveOldPaints(IChartView chart)
    {
        _baseType.RemoveOldPaints(chart);
    }

#if !WINUI || !NETFX_CORE

    /// <inheritdoc cref="AvaloniaObject.OnPropertyChanged(AvaloniaPropertyChangedEventArgs)" />
    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);

        MapChangeToBaseType(change.Property.Name);
    }

#endif

    private void MapChangeToBaseType(string? propertyName = null)
    {
        switch (propertyName)
        {
            case nameof(Padding):
                _baseType.Padding = (double)GetValue(PaddingProperty)!;
                break;
            case nameof(MaxBarWidth):
                _baseType.MaxBarWidth = (double)GetValue(MaxBarWidthProperty)!;
                break;
            case nameof(IgnoresBarPosition):
                _baseType.IgnoresBarPosition = (bool)GetValue(IgnoresBarPositionProperty)!;
                break;
            case nameof(Rx):
                _baseType.Rx = (double)GetValue(RxProperty)!;
                break;
            case nameof(Ry):
                _baseType.Ry = (double)GetValue(RyProperty)!;
                break;
            case nameof(ShowError):
                _baseType.ShowError = (bool)GetValue(ShowErrorProperty)!;
                break;
            case nameof(ErrorPaint):
                _baseType.ErrorPaint = (LiveChartsCore.Painting.Paint?)GetValue(ErrorPaintProperty)!;
                break;
            case nameof(Stroke):
                _baseType.Stroke = (LiveChartsCore.Painting.Paint?)GetValue(StrokeProperty)!;
                break;
            case nameof(Fill):
                _baseType.Fill = (LiveChartsCore.Painting.Paint?)GetValue(FillProperty)!;
                break;
            case nameof(ScalesXAt):
                _baseType.ScalesXAt = (int)GetValue(ScalesXAtProperty)!;
                break;
            case nameof(ScalesYAt):
                _baseType.ScalesYAt = (int)GetValue(ScalesYAtProperty)!;
                break;
            case nameof(DataLabelsPosition):
                _baseType.DataLabelsPosition = (LiveChartsCore.Measure.DataLabelsPosition)GetValue(DataLabelsPositionProperty)!;
                break;
            case nameof(DataLabelsTranslate):
                _baseType.DataLabelsTranslate = (LvcPoint?)GetValue(DataLabelsTranslateProperty)!;
                break;
            case nameof(XToolTipLabelFormatter):
                _baseType.XToolTipLabelFormatter = (Func<ChartPoint<TModel, TVisual, TLabel>, string>?)GetValue(XToolTipLabelFormatterProperty)!;
                break;
            case nameof(YToolTipLabelFormatter):
                _baseType.YToolTipLabelFormatter = (Func<ChartPoint<TModel, TVisual, TLabel>, string>?)GetValue(YToolTipLabelFormatterProperty)!;
                break;
            case nameof(ClippingMode):
                _baseType.ClippingMode = (LiveChartsCore.Measure.ClipMode)GetValue(ClippingModeProperty)!;
                break;
            case nameof(SeriesProperties):
                _baseType.SeriesProperties = (LiveChartsCore.Kernel.SeriesProperties)GetValue(SeriesPropertiesProperty)!;
                break;
            case nameof(SeriesName):
                _baseType.Name = (string?)GetValue(SeriesNameProperty)!;
                break;
            case nameof(Values):
                ValuesMap(GetValue(ValuesProperty));
                break;
            case nameof(Pivot):
                _baseType.Pivot = (double)GetValue(PivotProperty)!;
                break;
            case nameof(Mapping):
                _baseType.Mapping = (Func<TModel, int, Coordinate>?)GetValue(MappingProperty)!;
                break;
            case nameof(GeometrySvg):
                _baseType.GeometrySvg = (string?)GetValue(GeometrySvgProperty)!;
                break;
            case nameof(ZIndex):
                _baseType.ZIndex = (int)GetValue(ZIndexProperty)!;
                break;
            case nameof(DataLabelsFormatter):
                _baseType.DataLabelsFormatter = (Func<ChartPoint<TModel, TVisual, TLabel>, string>?)GetValue(DataLabelsFormatterProperty)!;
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
                _baseType.AnimationsSpeed = (TimeSpan?)GetValue(AnimationsSpeedProperty)!;
                break;
            case nameof(EasingFunction):
                _baseType.EasingFunction = (Func<float, float>?)GetValue(EasingFunctionProperty)!;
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
                _baseType.DataLabelsPaint = (LiveChartsCore.Painting.Paint?)GetValue(DataLabelsPaintProperty)!;
                break;
            case nameof(DataLabelsSize):
                _baseType.DataLabelsSize = (double)GetValue(DataLabelsSizeProperty)!;
                break;
            case nameof(DataLabelsRotation):
                _baseType.DataLabelsRotation = (double)GetValue(DataLabelsRotationProperty)!;
                break;
            case nameof(DataLabelsPadding):
                _baseType.DataLabelsPadding = (LiveChartsCore.Drawing.Padding)GetValue(DataLabelsPaddingProperty)!;
                break;
            case nameof(DataLabelsMaxWidth):
                _baseType.DataLabelsMaxWidth = (double)GetValue(DataLabelsMaxWidthProperty)!;
                break;
            case nameof(Tag):
                _baseType.Tag = GetValue(TagProperty)!;
                break;
            case nameof(IsVisible):
                _baseType.IsVisible = (bool)GetValue(IsVisibleProperty)!;
                break;
            case nameof(PointMeasuredCommand):
                if (_setCommands.Contains(nameof(PointMeasuredCommand))) { break; }
                _ = _setCommands.Add(nameof(PointMeasuredCommand));
                _baseType.PointMeasured += (arg0) =>
                {
                    if (PointMeasuredCommand?.CanExecute(arg0) == true)
                    {
                        PointMeasuredCommand.Execute(arg0);
                    }
                };
                break;
            case nameof(PointCreatedCommand):
                if (_setCommands.Contains(nameof(PointCreatedCommand))) { break; }
                _ = _setCommands.Add(nameof(PointCreatedCommand));
                _baseType.PointCreated += (arg0) =>
                {
                    if (PointCreatedCommand?.CanExecute(arg0) == true)
                    {
                        PointCreatedCommand.Execute(arg0);
                    }
                };
                break;
            case nameof(DataPointerDownCommand):
                if (_setCommands.Contains(nameof(DataPointerDownCommand))) { break; }
                _ = _setCommands.Add(nameof(DataPointerDownCommand));
                _baseType.DataPointerDown += (arg0, arg1) =>
                {
                    var parameters = CommandParameters.Create(arg0, arg1);
                    if (DataPointerDownCommand?.CanExecute(parameters) == true)
                    {
                        DataPointerDownCommand.Execute(parameters);
                    }
                };
                break;
            case nameof(ChartPointPointerHoverCommand):
                if (_setCommands.Contains(nameof(ChartPointPointerHoverCommand))) { break; }
                _ = _setCommands.Add(nameof(ChartPointPointerHoverCommand));
                _baseType.ChartPointPointerHover += (arg0, arg1) =>
                {
                    var parameters = CommandParameters.Create(arg0, arg1);
                    if (ChartPointPointerHoverCommand?.CanExecute(parameters) == true)
                    {
                        ChartPointPointerHoverCommand.Execute(parameters);
                    }
                };
                break;
            case nameof(ChartPointPointerHoverLostCommand):
                if (_setCommands.Contains(nameof(ChartPointPointerHoverLostCommand))) { break; }
                _ = _setCommands.Add(nameof(ChartPointPointerHoverLostCommand));
                _baseType.ChartPointPointerHoverLost += (arg0, arg1) =>
                {
                    var parameters = CommandParameters.Create(arg0, arg1);
                    if (ChartPointPointerHoverLostCommand?.CanExecute(parameters) == true)
                    {
                        ChartPointPointerHoverLostCommand.Execute(parameters);
                    }
                };
                break;
            case nameof(ChartPointPointerDownCommand):
                if (_setCommands.Contains(nameof(ChartPointPointerDownCommand))) { break; }
                _ = _setCommands.Add(nameof(ChartPointPointerDownCommand));
                _baseType.ChartPointPointerDown += (arg0, arg1) =>
                {
                    var parameters = CommandParameters.Create(arg0, arg1);
                    if (ChartPointPointerDownCommand?.CanExecute(parameters) == true)
                    {
                        ChartPointPointerDownCommand.Execute(parameters);
                    }
                };
                break;
            case nameof(PropertyChangedCommand):
                if (_setCommands.Contains(nameof(PropertyChangedCommand))) { break; }
                _ = _setCommands.Add(nameof(PropertyChangedCommand));
                _baseType.PropertyChanged += (arg0, arg1) =>
                {
                    var parameters = CommandParameters.Create(arg0, arg1);
                    if (PropertyChangedCommand?.CanExecute(parameters) == true)
                    {
                        PropertyChangedCommand.Execute(parameters);
                    }
                };
                break;
        }
    }
}
