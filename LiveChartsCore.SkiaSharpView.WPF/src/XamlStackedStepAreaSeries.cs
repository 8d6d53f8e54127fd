/*
 * Wraps a StackedStepAreaSeries so that it can be configured from WPF markup and bindings. Each
 * configurable value is a dependency property whose default is read from a static, freshly built
 * series. Setters only store into the dependency property, and OnPropertyChanged then copies the
 * new effective value into the wrapped instance through MapChangeToBaseType. Getters read back
 * from the wrapped series, so chart state lives in one place. Events, methods and the interface
 * members the chart engine calls are forwarded straight to the wrapped series, and command
 * properties are bridged to that series' events the first time each command is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using LiveChartsCore.Drawing;
using LiveChartsCore.Generators;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Events;
using LiveChartsCore.Kernel.Providers;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.Painting;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.SkiaSharpView.TypeConverters;
using LiveChartsCore.SkiaSharpView.WPF;
using LiveChartsCore.VisualStates;
using SkiaSharp;

namespace LiveChartsCore.SkiaSharpView.WPF;

/// <summary>
/// A stacked step area series that can be declared in XAML.
/// </summary>
///<inheritdoc cref="WpfView" path="//remarks"/>
///<inheritdoc cref="WpfView" path="//example"/>
[XamlClass(typeof(StackedStepAreaSeries<,,>), TVisual = typeof(CircleGeometry))]
public class XamlStackedStepAreaSeries<TModel, TVisual, TLabel> : XamlSeries, IStepLineSeries, ICartesianSeries, IInternalSeries, IXamlWrapper<StackedStepAreaSeries<TModel, TVisual, TLabel>>
    where TVisual : BoundedDrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
{
	/// <summary>
	/// The series the chart actually measures and draws, one per wrapper instance. It is created
	/// with the wrapper and never replaced, so every forwarded member, every mapped property and
	/// every command handler targets this same object.
	/// </summary>
	private readonly StackedStepAreaSeries<TModel, TVisual, TLabel> _baseType = new();

    /// <summary>
    /// Static, so it exists once per set of type arguments (each constructed generic type has its
    /// own statics) and is shared by every wrapper of that type. Its only use is to supply each
    /// dependency property's default value, so an unset property starts out equal to what a new
    /// wrapped series has. Static initializers run in textual order, so this field must stay above
    /// the registrations that read it; moved below them, it would still be null when they run.
    /// </summary>
    static readonly StackedStepAreaSeries<TModel, TVisual, TLabel> _defaultStackedStepAreaSeries = new();
    
    ///<inheritdoc cref="ISeries.PointMeasured" />
	public static readonly DependencyProperty PointMeasuredCommandProperty =
		DependencyProperty.Register(
			nameof(PointMeasuredCommand),
			typeof(ICommand),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(default));

	///<inheritdoc cref="ISeries.PointCreated" />
	public static readonly DependencyProperty PointCreatedCommandProperty =
		DependencyProperty.Register(
			nameof(PointCreatedCommand),
			typeof(ICommand),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(default));

	///<inheritdoc cref="ISeries.DataPointerDown" />
	public static readonly DependencyProperty DataPointerDownCommandProperty =
		DependencyProperty.Register(
			nameof(DataPointerDownCommand),
			typeof(ICommand),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(default));

	///<inheritdoc cref="ISeries.ChartPointPointerHover" />
	public static readonly DependencyProperty ChartPointPointerHoverCommandProperty =
		DependencyProperty.Register(
			nameof(ChartPointPointerHoverCommand),
			typeof(ICommand),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(default));

	///<inheritdoc cref="ISeries.ChartPointPointerHoverLost" />
	public static readonly DependencyProperty ChartPointPointerHoverLostCommandProperty =
		DependencyProperty.Register(
			nameof(ChartPointPointerHoverLostCommand),
			typeof(ICommand),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(default));

	///<inheritdoc cref="ISeries.ChartPointPointerDown" />
	public static readonly DependencyProperty ChartPointPointerDownCommandProperty =
		DependencyProperty.Register(
			nameof(ChartPointPointerDownCommand),
			typeof(ICommand),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(default));

	/// <inheritdoc cref="ChartElement.PropertyChanged" />
	public static readonly DependencyProperty PropertyChangedCommandProperty =
		DependencyProperty.Register(
			nameof(PropertyChangedCommand),
			typeof(ICommand),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(default));

	/// <inheritdoc cref="IStepLineSeries.EnableNullSplitting" />
	public static readonly DependencyProperty EnableNullSplittingProperty =
		DependencyProperty.Register(
			nameof(EnableNullSplitting),
			typeof(bool),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.EnableNullSplitting));

	/// <inheritdoc cref="IStepLineSeries.GeometrySize" />
	public static readonly DependencyProperty GeometrySizeProperty =
		DependencyProperty.Register(
			nameof(GeometrySize),
			typeof(double),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.GeometrySize));

	/// <inheritdoc cref="IStepLineSeries.GeometryFill" />
	public static readonly DependencyProperty GeometryFillProperty =
		DependencyProperty.Register(
			nameof(GeometryFill),
			typeof(Paint),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.GeometryFill));

	/// <inheritdoc cref="IStepLineSeries.GeometryStroke" />
	public static readonly DependencyProperty GeometryStrokeProperty =
		DependencyProperty.Register(
			nameof(GeometryStroke),
			typeof(Paint),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.GeometryStroke));

	/// <inheritdoc cref="IStrokedAndFilled.Stroke" />
	public static readonly DependencyProperty StrokeProperty =
		DependencyProperty.Register(
			nameof(Stroke),
			typeof(Paint),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.Stroke));

	/// <inheritdoc cref="IStrokedAndFilled.Fill" />
	public static readonly DependencyProperty FillProperty =
		DependencyProperty.Register(
			nameof(Fill),
			typeof(Paint),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.Fill));

	/// <inheritdoc cref="ICartesianSeries.ScalesXAt" />
	public static readonly DependencyProperty ScalesXAtProperty =
		DependencyProperty.Register(
			nameof(ScalesXAt),
			typeof(int),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.ScalesXAt));

	/// <inheritdoc cref="ICartesianSeries.ScalesYAt" />
	public static readonly DependencyProperty ScalesYAtProperty =
		DependencyProperty.Register(
			nameof(ScalesYAt),
			typeof(int),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.ScalesYAt));

	/// <inheritdoc cref="ICartesianSeries.DataLabelsPosition" />
	public static readonly DependencyProperty DataLabelsPositionProperty =
		DependencyProperty.Register(
			nameof(DataLabelsPosition),
			typeof(DataLabelsPosition),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.DataLabelsPosition));

	/// <inheritdoc cref="ICartesianSeries.DataLabelsTranslate" />
	public static readonly DependencyProperty DataLabelsTranslateProperty =
		DependencyProperty.Register(
			nameof(DataLabelsTranslate),
			typeof(LvcPoint?),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.DataLabelsTranslate));

	/// <inheritdoc cref="ICartesianSeries.XToolTipLabelFormatter" />
	public static readonly DependencyProperty XToolTipLabelFormatterProperty =
		DependencyProperty.Register(
			nameof(XToolTipLabelFormatter),
			typeof(Func<ChartPoint, string>),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.XToolTipLabelFormatter));

	/// <inheritdoc cref="ICartesianSeries.YToolTipLabelFormatter" />
	public static readonly DependencyProperty YToolTipLabelFormatterProperty =
		DependencyProperty.Register(
			nameof(YToolTipLabelFormatter),
			typeof(Func<ChartPoint, string>),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.YToolTipLabelFormatter));

	/// <inheritdoc cref="ICartesianSeries.ClippingMode" />
	public static readonly DependencyProperty ClippingModeProperty =
		DependencyProperty.Register(
			nameof(ClippingMode),
			typeof(ClipMode),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.ClippingMode));

	/// <inheritdoc cref="IInternalSeries.SeriesProperties" />
	public static readonly DependencyProperty SeriesPropertiesProperty =
		DependencyProperty.Register(
			nameof(SeriesProperties),
			typeof(SeriesProperties),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.SeriesProperties));

	/// <inheritdoc cref="ISeries.Name" />
	public static readonly DependencyProperty SeriesNameProperty =
		DependencyProperty.Register(
			nameof(SeriesName),
			typeof(string),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.Name));

	/// <inheritdoc cref="ISeries.Values" />
	public static readonly DependencyProperty ValuesProperty =
		DependencyProperty.Register(
			nameof(Values),
			typeof(object),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.Values));

	/// <inheritdoc cref="ISeries.Pivot" />
	public static readonly DependencyProperty PivotProperty =
		DependencyProperty.Register(
			nameof(Pivot),
			typeof(double),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.Pivot));

	/// <inheritdoc cref="ISeries.Mapping" />
	public static readonly DependencyProperty MappingProperty =
		DependencyProperty.Register(
			nameof(Mapping),
			typeof(Func<TModel, int, Coordinate>),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.Mapping));

	/// <inheritdoc cref="ISeries.GeometrySvg" />
	public static readonly DependencyProperty GeometrySvgProperty =
		DependencyProperty.Register(
			nameof(GeometrySvg),
			typeof(string),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.GeometrySvg));

	/// <inheritdoc cref="ISeries.ZIndex" />
	public static readonly DependencyProperty ZIndexProperty =
		DependencyProperty.Register(
			nameof(ZIndex),
			typeof(int),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.ZIndex));

	/// <inheritdoc cref="ISeries.DataLabelsFormatter" />
	public static readonly DependencyProperty DataLabelsFormatterProperty =
		DependencyProperty.Register(
			nameof(DataLabelsFormatter),
			typeof(Func<ChartPoint, string>),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.DataLabelsFormatter));

	/// <inheritdoc cref="ISeries.IsHoverable" />
	public static readonly DependencyProperty IsHoverableProperty =
		DependencyProperty.Register(
			nameof(IsHoverable),
			typeof(bool),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.IsHoverable));

	/// <inheritdoc cref="ISeries.IsVisibleAtLegend" />
	public static readonly DependencyProperty IsVisibleAtLegendProperty =
		DependencyProperty.Register(
			nameof(IsVisibleAtLegend),
			typeof(bool),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.IsVisibleAtLegend));

	/// <inheritdoc cref="ISeries.DataPadding" />
	public static readonly DependencyProperty DataPaddingProperty =
		DependencyProperty.Register(
			nameof(DataPadding),
			typeof(LvcPoint),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.DataPadding));

	/// <inheritdoc cref="ISeries.AnimationsSpeed" />
	public static readonly DependencyProperty AnimationsSpeedProperty =
		DependencyProperty.Register(
			nameof(AnimationsSpeed),
			typeof(TimeSpan?),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.AnimationsSpeed));

	/// <inheritdoc cref="ISeries.EasingFunction" />
	public static readonly DependencyProperty EasingFunctionProperty =
		DependencyProperty.Register(
			nameof(EasingFunction),
			typeof(Func<float, float>),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.EasingFunction));

	/// <inheritdoc cref="ISeries.MiniatureShapeSize" />
	public static readonly DependencyProperty MiniatureShapeSizeProperty =
		DependencyProperty.Register(
			nameof(MiniatureShapeSize),
			typeof(double),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.MiniatureShapeSize));

	/// <inheritdoc cref="ISeries.MiniatureStrokeThickness" />
	public static readonly DependencyProperty MiniatureStrokeThicknessProperty =
		DependencyProperty.Register(
			nameof(MiniatureStrokeThickness),
			typeof(double),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.MiniatureStrokeThickness));

	/// <inheritdoc cref="ISeries.ShowDataLabels" />
	public static readonly DependencyProperty ShowDataLabelsProperty =
		DependencyProperty.Register(
			nameof(ShowDataLabels),
			typeof(bool),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.ShowDataLabels));

	/// <inheritdoc cref="ISeries.DataLabelsPaint" />
	public static readonly DependencyProperty DataLabelsPaintProperty =
		DependencyProperty.Register(
			nameof(DataLabelsPaint),
			typeof(Paint),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.DataLabelsPaint));

	/// <inheritdoc cref="ISeries.DataLabelsSize" />
	public static readonly DependencyProperty DataLabelsSizeProperty =
		DependencyProperty.Register(
			nameof(DataLabelsSize),
			typeof(double),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.DataLabelsSize));

	/// <inheritdoc cref="ISeries.DataLabelsRotation" />
	public static readonly DependencyProperty DataLabelsRotationProperty =
		DependencyProperty.Register(
			nameof(DataLabelsRotation),
			typeof(double),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.DataLabelsRotation));

	/// <inheritdoc cref="ISeries.DataLabelsPadding" />
	public static readonly DependencyProperty DataLabelsPaddingProperty =
		DependencyProperty.Register(
			nameof(DataLabelsPadding),
			typeof(Padding),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.DataLabelsPadding));

	/// <inheritdoc cref="ISeries.DataLabelsMaxWidth" />
	public static readonly DependencyProperty DataLabelsMaxWidthProperty =
		DependencyProperty.Register(
			nameof(DataLabelsMaxWidth),
			typeof(double),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.DataLabelsMaxWidth));

	/// <inheritdoc cref="ChartElement.Tag" />
	public static readonly DependencyProperty TagProperty =
		DependencyProperty.Register(
			nameof(Tag),
			typeof(object),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.Tag));

	/// <inheritdoc cref="ChartElement.IsVisible" />
	public static readonly DependencyProperty IsVisibleProperty =
		DependencyProperty.Register(
			nameof(IsVisible),
			typeof(bool),
			typeof(XamlStackedStepAreaSeries<TModel, TVisual, TLabel>),
			new PropertyMetadata(_defaultStackedStepAreaSeries.IsVisible));

    /// <summary>
    /// Names of the command properties whose forwarding handler is already attached to the wrapped
    /// series. Each handler is added once and never removed. Assigning the same command property
    /// again, or back to null, adds no second subscription; the existing handler simply reads
    /// whatever command the property holds when the event fires.
    /// </summary>
    private HashSet<string> _setCommands = new();

	/// <inheritdoc cref="IStepLineSeries.EnableNullSplitting"/>
	public bool EnableNullSplitting
	{
		// Reads from the wrapped series rather than from GetValue, so the getter reports the value
		// actually in use. That includes values written directly on the series through
		// WrappedObject or through the explicit interface members near the end of the class.
		get => _baseType.EnableNullSplitting; 
		// SetValue only stores into the dependency property. The copy into the wrapped series
		// happens in OnPropertyChanged, which WPF raises during this call only when the effective
		// value changes. Every mapped property below repeats this getter and setter pair.
		set => SetValue(EnableNullSplittingProperty, value);
	}

	/// <inheritdoc cref="IStepLineSeries.GeometrySize"/>
	public double GeometrySize
	{
		get => _baseType.GeometrySize; 
		set => SetValue(GeometrySizeProperty, value);
	}

	/// <inheritdoc cref="IStepLineSeries.GeometryFill"/>
	[TypeConverter(typeof(HexToPaintTypeConverter))]
	public Paint? GeometryFill
	{
		get => _baseType.GeometryFill; 
		set => SetValue(GeometryFillProperty, value);
	}

	/// <inheritdoc cref="IStepLineSeries.GeometryStroke"/>
	[TypeConverter(typeof(HexToPaintTypeConverter))]
	public Paint? GeometryStroke
	{
		get => _baseType.GeometryStroke; 
		set => SetValue(GeometryStrokeProperty, value);
	}

	/// <inheritdoc cref="IStrokedAndFilled.Stroke"/>
	[TypeConverter(typeof(HexToPaintTypeConverter))]
	public Paint? Stroke
	{
		get => _baseType.Stroke; 
		set => SetValue(StrokeProperty, value);
	}

	/// <inheritdoc cref="IStrokedAndFilled.Fill"/>
	[TypeConverter(typeof(HexToPaintTypeConverter))]
	public Paint? Fill
	{
		get => _baseType.Fill; 
		set => SetValue(FillProperty, value);
	}

	/// <inheritdoc cref="ICartesianSeries.ScalesXAt"/>
	public int ScalesXAt
	{
		get => _baseType.ScalesXAt; 
		set => SetValue(ScalesXAtProperty, value);
	}

	/// <inheritdoc cref="ICartesianSeries.ScalesYAt"/>
	public int ScalesYAt
	{
		get => _baseType.ScalesYAt; 
		set => SetValue(ScalesYAtProperty, value);
	}

	/// <inheritdoc cref="ICartesianSeries.DataLabelsPosition"/>
	public DataLabelsPosition DataLabelsPosition
	{
		get => _baseType.DataLabelsPosition; 
		set => SetValue(DataLabelsPositionProperty, value);
	}

	/// <inheritdoc cref="ICartesianSeries.DataLabelsTranslate"/>
	[TypeConverter(typeof(PointTypeConverter))]
	public LvcPoint? DataLabelsTranslate
	{
		get => _baseType.DataLabelsTranslate; 
		set => SetValue(DataLabelsTranslateProperty, value);
	}

	/// <inheritdoc cref="ICartesianSeries.XToolTipLabelFormatter"/>
	public Func<ChartPoint, string>? XToolTipLabelFormatter
	{
		// The wrapped series stores a formatter over its typed chart point. Going through object
		// lets the compiler accept the conversion to the untyped-point delegate; the actual check
		// happens at run time on the stored delegate's type, and null stays null.
		get => (Func<ChartPoint, string>?)(object?) _baseType.XToolTipLabelFormatter; 
		set => SetValue(XToolTipLabelFormatterProperty, value);
	}

	/// <inheritdoc cref="ICartesianSeries.YToolTipLabelFormatter"/>
	public Func<ChartPoint, string>? YToolTipLabelFormatter
	{
		// Same object-routed cast as the X formatter above, applied to the Y tooltip formatter.
		get => (Func<ChartPoint, string>?)(object?) _baseType.YToolTipLabelFormatter; 
		set => SetValue(YToolTipLabelFormatterProperty, value);
	}

	/// <inheritdoc cref="ICartesianSeries.ClippingMode"/>
	public ClipMode ClippingMode
	{
		get => _baseType.ClippingMode; 
		set => SetValue(ClippingModeProperty, value);
	}

	/// <inheritdoc cref="IInternalSeries.SeriesProperties"/>
	public SeriesProperties SeriesProperties
	{
		get => _baseType.SeriesProperties; 
		set => SetValue(SeriesPropertiesProperty, value);
	}

	/// <inheritdoc cref="ISeries.Name"/>
	public string? SeriesName
	{
		// The dependency property is called SeriesName but reads and writes the wrapped series'
		// Name, both here and in the matching case of MapChangeToBaseType.
		get => _baseType.Name; 
		set => SetValue(SeriesNameProperty, value);
	}

	/// <inheritdoc cref="ISeries.Values"/>
	[TypeConverter(typeof(ValuesTypeConverter))]
	public object? Values
	{
		// Typed as object so that markup, through ValuesTypeConverter, and bindings can supply the
		// collection. A change to it reaches the series through ValuesMap, not a direct
		// assignment. The explicit ISeries.Values member below gives the engine the wrapped
		// series' own IEnumerable view.
		get => _baseType.Values; 
		set => SetValue(ValuesProperty, value);
	}

	/// <inheritdoc cref="ISeries.Pivot"/>
	public double Pivot
	{
		get => _baseType.Pivot; 
		set => SetValue(PivotProperty, value);
	}

	/// <inheritdoc cref="ISeries.Mapping"/>
	public Func<TModel, int, Coordinate>? Mapping
	{
		// The delegate receives a model and an int and returns a Coordinate. It is stored on the
		// wrapped series as given, and null clears it.
		get => _baseType.Mapping; 
		set => SetValue(MappingProperty, value);
	}

	/// <inheritdoc cref="ISeries.GeometrySvg"/>
	public string? GeometrySvg
	{
		get => _baseType.GeometrySvg; 
		set => SetValue(GeometrySvgProperty, value);
	}

	/// <inheritdoc cref="ISeries.ZIndex"/>
	public int ZIndex
	{
		get => _baseType.ZIndex; 
		set => SetValue(ZIndexProperty, value);
	}

	/// <inheritdoc cref="ISeries.DataLabelsFormatter"/>
	public Func<ChartPoint, string>? DataLabelsFormatter
	{
		// Same object-routed delegate cast as the tooltip formatters, so a null formatter reads
		// back as null.
		get => (Func<ChartPoint, string>?)(object?) _baseType.DataLabelsFormatter; 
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
	[TypeConverter(typeof(PointTypeConverter))]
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
	[TypeConverter(typeof(HexToPaintTypeConverter))]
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
	[TypeConverter(typeof(PaddingTypeConverter))]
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
		get => _baseType.IsVisible; 
		set => SetValue(IsVisibleProperty, value);
	}

	/// <summary>
	/// Gets the data factory of the wrapped series.
	/// </summary>
	public DataFactory<TModel> DataFactory => _baseType.DataFactory;

	/// <summary>
	/// Gets the visual states of the wrapped series.
	/// </summary>
	public VisualStatesDictionary VisualStates => _baseType.VisualStates;

	/// <inheritdoc cref="ISeries.PointMeasured" />
    public event Action<ChartPoint<TModel, TVisual, TLabel>>? PointMeasured { add => _baseType.PointMeasured += value; remove => _baseType.PointMeasured -= value; }

    /// <inheritdoc cref="ISeries.PointMeasured" />
    public ICommand? PointMeasuredCommand {
        // Unlike the mapped properties, command getters read the dependency property itself,
        // because the wrapped series has no command members. The series only raises the event, and
        // the handler attached in MapChangeToBaseType turns it into a call on this command.
        get => (ICommand?)GetValue(PointMeasuredCommandProperty);
        set => SetValue(PointMeasuredCommandProperty, value);
    }

    /// <inheritdoc cref="ISeries.PointCreated" />
    public event Action<ChartPoint<TModel, TVisual, TLabel>>? PointCreated { add => _baseType.PointCreated += value; remove => _baseType.PointCreated -= value; }

    /// <inheritdoc cref="ISeries.PointCreated" />
    public ICommand? PointCreatedCommand {
        get => (ICommand?)GetValue(PointCreatedCommandProperty);
        set => SetValue(PointCreatedCommandProperty, value);
    }

    /// <inheritdoc cref="ISeries.DataPointerDown" />
    public event ChartPointsHandler<TModel, TVisual, TLabel>? DataPointerDown { add => _baseType.DataPointerDown += value; remove => _baseType.DataPointerDown -= value; }

    /// <inheritdoc cref="ISeries.DataPointerDown" />
    public ICommand? DataPointerDownCommand {
        get => (ICommand?)GetValue(DataPointerDownCommandProperty);
        set => SetValue(DataPointerDownCommandProperty, value);
    }

    /// <inheritdoc cref="ISeries.ChartPointPointerHover" />
    public event ChartPointHandler<TModel, TVisual, TLabel>? ChartPointPointerHover { add => _baseType.ChartPointPointerHover += value; remove => _baseType.ChartPointPointerHover -= value; }

    /// <inheritdoc cref="ISeries.ChartPointPointerHover" />
    public ICommand? ChartPointPointerHoverCommand {
        get => (ICommand?)GetValue(ChartPointPointerHoverCommandProperty);
        set => SetValue(ChartPointPointerHoverCommandProperty, value);
    }

    /// <inheritdoc cref="ISeries.ChartPointPointerHoverLost" />
    public event ChartPointHandler<TModel, TVisual, TLabel>? ChartPointPointerHoverLost { add => _baseType.ChartPointPointerHoverLost += value; remove => _baseType.ChartPointPointerHoverLost -= value; }

    /// <inheritdoc cref="ISeries.ChartPointPointerHoverLost" />
    public ICommand? ChartPointPointerHoverLostCommand {
        get => (ICommand?)GetValue(ChartPointPointerHoverLostCommandProperty);
        set => SetValue(ChartPointPointerHoverLostCommandProperty, value);
    }

    /// <inheritdoc cref="ISeries.ChartPointPointerDown" />
    public event ChartPointHandler<TModel, TVisual, TLabel>? ChartPointPointerDown { add => _baseType.ChartPointPointerDown += value; remove => _baseType.ChartPointPointerDown -= value; }

    /// <inheritdoc cref="ISeries.ChartPointPointerDown" />
    public ICommand? ChartPointPointerDownCommand {
        get => (ICommand?)GetValue(ChartPointPointerDownCommandProperty);
        set => SetValue(ChartPointPointerDownCommandProperty, value);
    }

    /// <inheritdoc cref="ChartElement.PropertyChanged" />
    public event PropertyChangedEventHandler? PropertyChanged { add => _baseType.PropertyChanged += value; remove => _baseType.PropertyChanged -= value; }

    /// <inheritdoc cref="ChartElement.PropertyChanged" />
    public ICommand? PropertyChangedCommand {
        get => (ICommand?)GetValue(PropertyChangedCommandProperty);
        set => SetValue(PropertyChangedCommandProperty, value);
    }

    /// <inheritdoc cref="ISeries.Invalidate"/>
	public void Invalidate(Chart chart) => _baseType.Invalidate(chart);

    /// <inheritdoc cref="ISeries.GetMiniatureGeometry"/>
	public IDrawnElement GetMiniatureGeometry(ChartPoint point) => _baseType.GetMiniatureGeometry(point);

    /// <inheritdoc cref="ISeries.SoftDeleteOrDispose"/>
	public void SoftDeleteOrDispose(IChartView chart) => _baseType.SoftDeleteOrDispose(chart);

    /// <inheritdoc cref="ISeries.RemoveFromUI"/>
	public void RemoveFromUI(Chart chart) => _baseType.RemoveFromUI(chart);

    /// <inheritdoc cref="ICartesianSeries.GetBounds"/>
	public SeriesBounds GetBounds(Chart chart, ICartesianAxis secondaryAxis, ICartesianAxis primaryAxis) => _baseType.GetBounds(chart, secondaryAxis, primaryAxis);

    /// <inheritdoc cref="ISeries.GetPrimaryToolTipText"/>
	public string GetPrimaryToolTipText(ChartPoint point) => _baseType.GetPrimaryToolTipText(point);

    /// <inheritdoc cref="ISeries.GetSecondaryToolTipText"/>
	public string GetSecondaryToolTipText(ChartPoint point) => _baseType.GetSecondaryToolTipText(point);

    /// <inheritdoc cref="ISeries.GetStackGroup"/>
	public int GetStackGroup() => _baseType.GetStackGroup();

    /// <inheritdoc cref="ISeries.RestartAnimations"/>
	public void RestartAnimations() => _baseType.RestartAnimations();

    /// <inheritdoc cref="ISeries.GetDataLabelText(ChartPoint)"/>
	public string GetDataLabelText(ChartPoint point) => _baseType.GetDataLabelText(point);

	/// <inheritdoc cref="ISeries.ConvertToTypedChartPoint(ChartPoint)"/>
	public ChartPoint<TModel, TVisual, TLabel> ConvertToTypedChartPoint(ChartPoint point) => _baseType.ConvertToTypedChartPoint(point);

	/// <summary>
	/// The chart engine reaches explicit members like this when it holds the wrapper as ISeries.
	/// Each one casts the wrapped series to the same interface, so the call lands on that series'
	/// own implementation, including its explicit ones.
	/// </summary>
	IEnumerable<ChartPoint> ISeries.Fetch(Chart chart) => ((ISeries)_baseType).Fetch(chart);

    /// <summary>
    /// Setting through the interface assigns the wrapped series directly, without SetValue. The
    /// XToolTipLabelFormatter dependency property therefore keeps its previous value, while the
    /// public getter, which reads the series, shows the new one.
    /// </summary>
    Func<ChartPoint, string>? ICartesianSeries.XToolTipLabelFormatter { get => ((ICartesianSeries)_baseType).XToolTipLabelFormatter; set => ((ICartesianSeries)_baseType).XToolTipLabelFormatter = value; }

    Func<ChartPoint, string>? ICartesianSeries.YToolTipLabelFormatter { get => ((ICartesianSeries)_baseType).YToolTipLabelFormatter; set => ((ICartesianSeries)_baseType).YToolTipLabelFormatter = value; }

    /// <summary>
    /// Writes through IInternalSeries go straight to the wrapped series' SeriesProperties,
    /// bypassing the dependency property and MapChangeToBaseType.
    /// </summary>
    SeriesProperties IInternalSeries.SeriesProperties { get => ((IInternalSeries)_baseType).SeriesProperties; set => ((IInternalSeries)_baseType).SeriesProperties = value; }

    /// <summary>
    /// Through ISeries, Values is an IEnumerable written straight to the wrapped series. This
    /// bypasses both the object-typed Values property and ValuesMap.
    /// </summary>
    IEnumerable? ISeries.Values { get => ((ISeries)_baseType).Values; set => ((ISeries)_baseType).Values = value; }

    /// <summary>
    /// The wrapper keeps no id of its own. The id the engine assigns and the id it reads back are
    /// both the wrapped series' SeriesId.
    /// </summary>
    int ISeries.SeriesId { get => ((ISeries)_baseType).SeriesId; set => ((ISeries)_baseType).SeriesId = value; }

    /// <summary>
    /// Whether a pointer press needs a closest-point search is decided entirely by the wrapped
    /// series.
    /// </summary>
    bool ISeries.RequiresFindClosestOnPointerDown => ((ISeries)_baseType).RequiresFindClosestOnPointerDown;

    /// <summary>
    /// Same direct pass-through as the tooltip formatters: writes here leave
    /// DataLabelsFormatterProperty unchanged.
    /// </summary>
    Func<ChartPoint, string>? ISeries.DataLabelsFormatter { get => ((ISeries)_baseType).DataLabelsFormatter; set => ((ISeries)_baseType).DataLabelsFormatter = value; }

    /// <summary>
    /// Returns the wrapped series' own source element rather than the wrapper.
    /// </summary>
    ChartElement IChartElement.ChartElementSource => ((IChartElement)_baseType).ChartElementSource;

	/// <inheritdoc cref="ISeries.RemoveOldPaints(IChartView)"/>
	public void RemoveOldPaints(IChartView chart) => _baseType.RemoveOldPaints(chart);

	/// <summary>
	/// Hit testing uses the points the wrapped series measured, so the wrapper holds no geometry of
	/// its own.
	/// </summary>
	IEnumerable<ChartPoint> ISeries.FindHitPoints(Chart chart, LvcPoint pointerPosition, FindingStrategy strategy, FindPointFor findPointFor) =>
		((ISeries)_baseType).FindHitPoints(chart, pointerPosition, strategy, findPointFor);

	/// <summary>
	/// Pointer enter and leave notifications go to the wrapped series, which owns the point visuals
	/// and their states.
	/// </summary>
	void ISeries.OnPointerEnter(ChartPoint point) => ((ISeries)_baseType).OnPointerEnter(point);

	void ISeries.OnPointerLeft(ChartPoint point) => ((ISeries)_baseType).OnPointerLeft(point);

    /// <summary>
    /// Pointer-down notifications go to the wrapped series. Its events are the ones the command
    /// handlers in MapChangeToBaseType subscribe to.
    /// </summary>
    void ISeries.OnDataPointerDown(IChartView chart, IEnumerable<ChartPoint> points, LvcPoint pointer) => ((ISeries)_baseType).OnDataPointerDown(chart, points, pointer);

	/// <inheritdoc cref="IXamlWrapper{T}.WrappedObject" />
    StackedStepAreaSeries<TModel, TVisual, TLabel> IXamlWrapper<StackedStepAreaSeries<TModel, TVisual, TLabel>>.WrappedObject => _baseType;

    /// <inheritdoc cref="XamlSeries.WrappedSeries"/>
	protected override ISeries WrappedSeries => _baseType;

    /// <inheritdoc cref="DependencyObject.OnPropertyChanged(DependencyPropertyChangedEventArgs)" />
    protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs args)
	{
		// The base implementation runs first, so WPF and XamlSeries finish their own handling of
		// the change before the wrapped series is updated.
		base.OnPropertyChanged(args);
		// Runs for every dependency property change on this object, including changes from
		// bindings, styles and animations that never call the CLR setters. A name that matches no
		// case in MapChangeToBaseType has no effect there.
		MapChangeToBaseType(args.Property.Name);
	}

	/// <summary>
	/// Copies one dependency property into the wrapped series, chosen by name. Each case label and
	/// each DependencyProperty.Register call use nameof on the same CLR property, so
	/// args.Property.Name matches the label, and renaming a property keeps both sides in step. A
	/// property registered under any other name would skip the copy. The default argument null
	/// matches no case and does nothing.
	/// </summary>
	private void MapChangeToBaseType(string? propertyName = null)
	{
		// Worked example: markup GeometrySize="12" calls SetValue, and WPF raises
		// OnPropertyChanged with Property.Name "GeometrySize". The case below unboxes GetValue's
		// object to double and assigns 12 to the wrapped series, and the GeometrySize getter then
		// returns 12.
		switch (propertyName)
		{
			case nameof(EnableNullSplitting): 
				// The value is read again with GetValue rather than taken from the event args, so
				// the series receives the current effective value. Each unboxing cast matches the
				// type the property was registered with; a value of another type would throw here.
				_baseType.EnableNullSplitting = (bool) GetValue(EnableNullSplittingProperty);
				break;
			case nameof(GeometrySize): 
				_baseType.GeometrySize = (double) GetValue(GeometrySizeProperty);
				break;
			case nameof(GeometryFill): 
				_baseType.GeometryFill = (Paint?) GetValue(GeometryFillProperty);
				break;
			case nameof(GeometryStroke): 
				_baseType.GeometryStroke = (Paint?) GetValue(GeometryStrokeProperty);
				break;
			case nameof(Stroke): 
				_baseType.Stroke = (Paint?) GetValue(StrokeProperty);
				break;
			case nameof(Fill): 
				_baseType.Fill = (Paint?) GetValue(FillProperty);
				break;
			case nameof(ScalesXAt): 
				_baseType.ScalesXAt = (int) GetValue(ScalesXAtProperty);
				break;
			case nameof(ScalesYAt): 
				_baseType.ScalesYAt = (int) GetValue(ScalesYAtProperty);
				break;
			case nameof(DataLabelsPosition): 
				_baseType.DataLabelsPosition = (DataLabelsPosition) GetValue(DataLabelsPositionProperty);
				break;
			case nameof(DataLabelsTranslate): 
				// Unboxing to a nullable LvcPoint lets a null value clear the translation on the
				// series.
				_baseType.DataLabelsTranslate = (LvcPoint?) GetValue(DataLabelsTranslateProperty);
				break;
			case nameof(XToolTipLabelFormatter): 
				// GetValue returns object, so this cast is checked at run time against the
				// typed-point delegate the wrapped series stores. A null value passes through and
				// clears the formatter.
				_baseType.XToolTipLabelFormatter = (Func<ChartPoint<TModel, TVisual, TLabel>, string>?) GetValue(XToolTipLabelFormatterProperty);
				break;
			case nameof(YToolTipLabelFormatter): 
				_baseType.YToolTipLabelFormatter = (Func<ChartPoint<TModel, TVisual, TLabel>, string>?) GetValue(YToolTipLabelFormatterProperty);
				break;
			case nameof(ClippingMode): 
				_baseType.ClippingMode = (ClipMode) GetValue(ClippingModeProperty);
				break;
			case nameof(SeriesProperties):
				// SeriesProperties is a non-nullable type, so the cast unboxes directly; the
				// default comes from the static series.
				_baseType.SeriesProperties = (SeriesProperties)GetValue(SeriesPropertiesProperty);
				break;
			case nameof(SeriesName): 
				_baseType.Name = (string?) GetValue(SeriesNameProperty);
				break;
			case nameof(Values): 
				// Values is not assigned here. The raw object, which may come from markup through
				// ValuesTypeConverter, is handed to the inherited ValuesMap.
				ValuesMap(GetValue(ValuesProperty));
				break;
			case nameof(Pivot): 
				_baseType.Pivot = (double) GetValue(PivotProperty);
				break;
			case nameof(Mapping): 
				// A null Mapping is passed on as null, leaving the wrapped series to handle the
				// unset case.
				_baseType.Mapping = (Func<TModel, int, Coordinate>?) GetValue(MappingProperty);
				break;
			case nameof(GeometrySvg): 
				_baseType.GeometrySvg = (string?) GetValue(GeometrySvgProperty);
				break;
			case nameof(ZIndex): 
				_baseType.ZIndex = (int) GetValue(ZIndexProperty);
				break;
			case nameof(DataLabelsFormatter): 
				_baseType.DataLabelsFormatter = (Func<ChartPoint<TModel, TVisual, TLabel>, string>?) GetValue(DataLabelsFormatterProperty);
				break;
			case nameof(IsHoverable): 
				_baseType.IsHoverable = (bool) GetValue(IsHoverableProperty);
				break;
			case nameof(IsVisibleAtLegend): 
				_baseType.IsVisibleAtLegend = (bool) GetValue(IsVisibleAtLegendProperty);
				break;
			case nameof(DataPadding): 
				_baseType.DataPadding = (LvcPoint) GetValue(DataPaddingProperty);
				break;
			case nameof(AnimationsSpeed): 
				// AnimationsSpeed is nullable, so a null value is passed on to the series rather
				// than being replaced here.
				_baseType.AnimationsSpeed = (TimeSpan?) GetValue(AnimationsSpeedProperty);
				break;
			case nameof(EasingFunction): 
				_baseType.EasingFunction = (Func<float, float>?) GetValue(EasingFunctionProperty);
				break;
			case nameof(MiniatureShapeSize): 
				_baseType.MiniatureShapeSize = (double) GetValue(MiniatureShapeSizeProperty);
				break;
			case nameof(MiniatureStrokeThickness): 
				_baseType.MiniatureStrokeThickness = (double) GetValue(MiniatureStrokeThicknessProperty);
				break;
			case nameof(ShowDataLabels): 
				_baseType.ShowDataLabels = (bool) GetValue(ShowDataLabelsProperty);
				break;
			case nameof(DataLabelsPaint): 
				_baseType.DataLabelsPaint = (Paint?) GetValue(DataLabelsPaintProperty);
				break;
			case nameof(DataLabelsSize): 
				_baseType.DataLabelsSize = (double) GetValue(DataLabelsSizeProperty);
				break;
			case nameof(DataLabelsRotation): 
				_baseType.DataLabelsRotation = (double) GetValue(DataLabelsRotationProperty);
				break;
			case nameof(DataLabelsPadding): 
				_baseType.DataLabelsPadding = (Padding) GetValue(DataLabelsPaddingProperty);
				break;
			case nameof(DataLabelsMaxWidth): 
				_baseType.DataLabelsMaxWidth = (double) GetValue(DataLabelsMaxWidthProperty);
				break;
			case nameof(Tag): 
				// Tag needs no cast because both the dependency property and the series property
				// are object.
				_baseType.Tag = GetValue(TagProperty);
				break;
			case nameof(IsVisible): 
				_baseType.IsVisible = (bool) GetValue(IsVisibleProperty);
				break;
			case nameof(PointMeasuredCommand):
				// The first assignment of this command attaches a single handler to the wrapped
				// series' PointMeasured event. Later assignments only change which command that
				// handler finds in the property.
				if (!_setCommands.Contains(nameof(PointMeasuredCommand)))
				{
					_setCommands.Add(nameof(PointMeasuredCommand));
					// The lambda captures this wrapper, so it reads PointMeasuredCommand when the
					// event fires. If the command is null, or CanExecute returns false, the ??
					// false test skips Execute. The point itself is the parameter for both
					// CanExecute and Execute.
					_baseType.PointMeasured += point =>
					{
						if (PointMeasuredCommand?.CanExecute(point) ?? false) PointMeasuredCommand.Execute(point);
					};
				}
				break;
			case nameof(PointCreatedCommand):
				if (!_setCommands.Contains(nameof(PointCreatedCommand)))
				{
					_setCommands.Add(nameof(PointCreatedCommand));
					// Same once-only bridge as PointMeasured: the created point is passed
					// unchanged to CanExecute and Execute.
					_baseType.PointCreated += point =>
					{
						if (PointCreatedCommand?.CanExecute(point) ?? false) PointCreatedCommand.Execute(point);
					};
				}
				break;
			case nameof(DataPointerDownCommand):
				if (!_setCommands.Contains(nameof(DataPointerDownCommand)))
				{
					_setCommands.Add(nameof(DataPointerDownCommand));
					// Pointer events carry two arguments, the chart and the points.
					// CommandParameters.Create packs them into one object, and that same object is
					// passed to CanExecute and Execute.
					_baseType.DataPointerDown += (c, p) =>
					{
						var parameter = CommandParameters.Create(c, p);
						if (DataPointerDownCommand?.CanExecute(parameter) ?? false) DataPointerDownCommand.Execute(parameter);
					};
				}
				break;
			case nameof(ChartPointPointerHoverCommand):
				if (!_setCommands.Contains(nameof(ChartPointPointerHoverCommand)))
				{
					_setCommands.Add(nameof(ChartPointPointerHoverCommand));
					// Same bridge as DataPointerDown, raised when the pointer hovers a chart
					// point. The handler is attached once and reads the current command at event
					// time.
					_baseType.ChartPointPointerHover += (c, p) =>
					{
						var parameter = CommandParameters.Create(c, p);
						if (ChartPointPointerHoverCommand?.CanExecute(parameter) ?? false) ChartPointPointerHoverCommand.Execute(parameter);
					};
				}
				break;
			case nameof(ChartPointPointerHoverLostCommand):
				if (!_setCommands.Contains(nameof(ChartPointPointerHoverLostCommand)))
				{
					_setCommands.Add(nameof(ChartPointPointerHoverLostCommand));
					// Same bridge for losing hover on a point. Setting the command to null later
					// leaves the handler attached, but it then does nothing.
					_baseType.ChartPointPointerHoverLost += (c, p) =>
					{
						var parameter = CommandParameters.Create(c, p);
						if (ChartPointPointerHoverLostCommand?.CanExecute(parameter) ?? false) ChartPointPointerHoverLostCommand.Execute(parameter);
					};
				}
				break;
			case nameof(ChartPointPointerDownCommand):
				if (!_setCommands.Contains(nameof(ChartPointPointerDownCommand)))
				{
					_setCommands.Add(nameof(ChartPointPointerDownCommand));
					// Same bridge for pressing on a single chart point, with the chart and point
					// packed by CommandParameters.Create.
					_baseType.ChartPointPointerDown += (c, p) =>
					{
						var parameter = CommandParameters.Create(c, p);
						if (ChartPointPointerDownCommand?.CanExecute(parameter) ?? false) ChartPointPointerDownCommand.Execute(parameter);
					};
				}
				break;
			case nameof(PropertyChangedCommand):
				if (!_setCommands.Contains(nameof(PropertyChangedCommand)))
				{
					_setCommands.Add(nameof(PropertyChangedCommand));
					// PropertyChanged is bridged the same way, with the sender and the event args
					// packed by CommandParameters.Create. The command is consulted each time the
					// wrapped series raises the event.
					_baseType.PropertyChanged += (s, e) =>
					{
						var parameter = CommandParameters.Create(s, e);
						if (PropertyChangedCommand?.CanExecute(parameter) ?? false) PropertyChangedCommand.Execute(parameter);
					};
				}
				break;
		}
	}
}
