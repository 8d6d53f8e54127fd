/*
 * Exposes a step line series to Avalonia XAML by wrapping one StepLineSeries instance and
 * mirroring its settings as Avalonia styled properties. Each property is registered with a default
 * read from a shared static StepLineSeries, so an untouched property reflects the settings a
 * freshly created series starts with. Setters write the Avalonia store through SetValue.
 * OnPropertyChanged then routes each change by name into MapChangeToBaseType, which writes the
 * value onto the wrapped series, and getters read it back from there. Events and chart methods are
 * forwarded straight to the wrapped series, and each ICommand property is bridged to its event by
 * a handler attached the first time that command changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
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

namespace LiveChartsCore.SkiaSharpView.Avalonia
{
    /// <summary>
    /// The XAML StepLine series.
    /// Inherits from <see cref="XamlSeries"/>
    /// Implements <see cref="IStepLineSeries"/> and <see cref="IStrokedAndFilled"/>.
    /// </summary>
    [XamlClass(typeof(StepLineSeries<,,>), TVisual = typeof(CircleGeometry))]
    public class XamlStepLineSeries<TModel, TVisual, TLabel> : XamlSeries, IStepLineSeries, IStrokedAndFilled, IXamlWrapper<StepLineSeries<TModel, TVisual, TLabel>>
        where TVisual : BoundedDrawnGeometry, new()
        where TLabel : BaseLabelGeometry, new()
    {
        /// <summary>
        /// The series that does all the charting work: every property getter, event accessor and
        /// method below reads from or forwards to this one instance, and it is what WrappedSeries
        /// and WrappedObject return. Instance field initializers run before the base constructor,
        /// so it already exists if a property change arrives while the wrapper is still being
        /// constructed.
        /// </summary>
        private readonly StepLineSeries<TModel, TVisual, TLabel> _baseType = new();
        /// <summary>
        /// Used only as a source of default values for the property registrations below. Static
        /// field initializers run in textual order, so this field must stay above every
        /// registration that reads it. If it were moved below them, it would still be null when
        /// they run and the type initializer would throw. Because it is static inside a generic
        /// class, one such instance exists per closed generic type, not per wrapper.
        /// </summary>
        private static readonly StepLineSeries<TModel, TVisual, TLabel> _defaultStepLineSeries = new();
        /// <summary>
        /// Names of command properties whose bridging handler is already attached to the wrapped
        /// series. A name is added on the first change of that command and never removed. Each
        /// handler is therefore attached at most once per wrapper, however many times the command
        /// is replaced.
        /// </summary>
        private HashSet<string> _setCommands = new();

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="EnableNullSplitting"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<bool> EnableNullSplittingProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, bool>(
                nameof(EnableNullSplitting), _defaultStepLineSeries.EnableNullSplitting, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="GeometrySize"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<double> GeometrySizeProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, double>(
                nameof(GeometrySize), _defaultStepLineSeries.GeometrySize, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="GeometryFill"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<Paint> GeometryFillProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, Paint>(
                nameof(GeometryFill), _defaultStepLineSeries.GeometryFill, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="GeometryStroke"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<Paint> GeometryStrokeProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, Paint>(
                nameof(GeometryStroke), _defaultStepLineSeries.GeometryStroke, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="Stroke"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<Paint> StrokeProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, Paint>(
                nameof(Stroke), _defaultStepLineSeries.Stroke, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="Fill"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<Paint> FillProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, Paint>(
                nameof(Fill), _defaultStepLineSeries.Fill, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="ScalesXAt"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<int> ScalesXAtProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, int>(
                nameof(ScalesXAt), _defaultStepLineSeries.ScalesXAt, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="ScalesYAt"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<int> ScalesYAtProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, int>(
                nameof(ScalesYAt), _defaultStepLineSeries.ScalesYAt, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="DataLabelsPosition"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<DataLabelsPosition> DataLabelsPositionProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, DataLabelsPosition>(
                nameof(DataLabelsPosition), _defaultStepLineSeries.DataLabelsPosition, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="DataLabelsTranslate"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<LvcPoint?> DataLabelsTranslateProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, LvcPoint?>(
                nameof(DataLabelsTranslate), _defaultStepLineSeries.DataLabelsTranslate, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="XToolTipLabelFormatter"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<Func<ChartPoint, string>> XToolTipLabelFormatterProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, Func<ChartPoint, string>>(
                nameof(XToolTipLabelFormatter), (Func<ChartPoint, string>)(object)_defaultStepLineSeries.XToolTipLabelFormatter, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="YToolTipLabelFormatter"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<Func<ChartPoint, string>> YToolTipLabelFormatterProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, Func<ChartPoint, string>>(
                nameof(YToolTipLabelFormatter), (Func<ChartPoint, string>)(object)_defaultStepLineSeries.YToolTipLabelFormatter, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="ClippingMode"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<ClipMode> ClippingModeProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, ClipMode>(
                nameof(ClippingMode), _defaultStepLineSeries.ClippingMode, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="SeriesProperties"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<SeriesProperties> SeriesPropertiesProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, SeriesProperties>(
                nameof(SeriesProperties), _defaultStepLineSeries.SeriesProperties, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="SeriesName"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<string> SeriesNameProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, string>(
                nameof(SeriesName), _defaultStepLineSeries.Name, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="Values"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<object> ValuesProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, object>(
                nameof(Values), _defaultStepLineSeries.Values, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="Pivot"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<double> PivotProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, double>(
                nameof(Pivot), _defaultStepLineSeries.Pivot, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="Mapping"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<Func<TModel, int, Coordinate>> MappingProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, Func<TModel, int, Coordinate>>(
                nameof(Mapping), _defaultStepLineSeries.Mapping, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="GeometrySvg"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<string> GeometrySvgProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, string>(
                nameof(GeometrySvg), _defaultStepLineSeries.GeometrySvg, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="ZIndex"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<int> ZIndexProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, int>(
                nameof(ZIndex), _defaultStepLineSeries.ZIndex, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="DataLabelsFormatter"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<Func<ChartPoint, string>> DataLabelsFormatterProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, Func<ChartPoint, string>>(
                nameof(DataLabelsFormatter), (Func<ChartPoint, string>)(object)_defaultStepLineSeries.DataLabelsFormatter, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="IsHoverable"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<bool> IsHoverableProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, bool>(
                nameof(IsHoverable), _defaultStepLineSeries.IsHoverable, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="IsVisibleAtLegend"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<bool> IsVisibleAtLegendProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, bool>(
                nameof(IsVisibleAtLegend), _defaultStepLineSeries.IsVisibleAtLegend, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="DataPadding"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<LvcPoint> DataPaddingProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, LvcPoint>(
                nameof(DataPadding), _defaultStepLineSeries.DataPadding, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="AnimationsSpeed"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<TimeSpan?> AnimationsSpeedProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, TimeSpan?>(
                nameof(AnimationsSpeed), _defaultStepLineSeries.AnimationsSpeed, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="EasingFunction"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<Func<float, float>> EasingFunctionProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, Func<float, float>>(
                nameof(EasingFunction), _defaultStepLineSeries.EasingFunction, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="MiniatureShapeSize"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<double> MiniatureShapeSizeProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, double>(
                nameof(MiniatureShapeSize), _defaultStepLineSeries.MiniatureShapeSize, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="MiniatureStrokeThickness"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<double> MiniatureStrokeThicknessProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, double>(
                nameof(MiniatureStrokeThickness), _defaultStepLineSeries.MiniatureStrokeThickness, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="ShowDataLabels"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<bool> ShowDataLabelsProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, bool>(
                nameof(ShowDataLabels), _defaultStepLineSeries.ShowDataLabels, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="DataLabelsPaint"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<Paint> DataLabelsPaintProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, Paint>(
                nameof(DataLabelsPaint), _defaultStepLineSeries.DataLabelsPaint, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="DataLabelsSize"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<double> DataLabelsSizeProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, double>(
                nameof(DataLabelsSize), _defaultStepLineSeries.DataLabelsSize, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="DataLabelsRotation"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<double> DataLabelsRotationProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, double>(
                nameof(DataLabelsRotation), _defaultStepLineSeries.DataLabelsRotation, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="DataLabelsPadding"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<Padding> DataLabelsPaddingProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, Padding>(
                nameof(DataLabelsPadding), _defaultStepLineSeries.DataLabelsPadding, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="DataLabelsMaxWidth"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<double> DataLabelsMaxWidthProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, double>(
                nameof(DataLabelsMaxWidth), _defaultStepLineSeries.DataLabelsMaxWidth, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="Tag"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<object?> TagProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, object?>(
                nameof(Tag), _defaultStepLineSeries.Tag, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="IChartElement.IsVisible"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<bool> IsVisibleProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, bool>(
                nameof(IsVisible), _defaultStepLineSeries.IsVisible, inherits: true);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="PointMeasuredCommand"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<ICommand> PointMeasuredCommandProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, ICommand>(nameof(PointMeasuredCommand), inherits: true, defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="PointCreatedCommand"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<ICommand> PointCreatedCommandProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, ICommand>(nameof(PointCreatedCommand), inherits: true, defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="DataPointerDownCommand"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<ICommand> DataPointerDownCommandProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, ICommand>(nameof(DataPointerDownCommand), inherits: true, defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="ChartPointPointerHoverCommand"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<ICommand> ChartPointPointerHoverCommandProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, ICommand>(nameof(ChartPointPointerHoverCommand), inherits: true, defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="ChartPointPointerHoverLostCommand"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<ICommand> ChartPointPointerHoverLostCommandProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, ICommand>(nameof(ChartPointPointerHoverLostCommand), inherits: true, defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="ChartPointPointerDownCommand"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<ICommand> ChartPointPointerDownCommandProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, ICommand>(nameof(ChartPointPointerDownCommand), inherits: true, defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Defines a <see cref="AvaloniaProperty"/> for the <see cref="PropertyChangedCommand"/> property.
        /// </summary>
        public static readonly AvaloniaProperty<ICommand> PropertyChangedCommandProperty =
            AvaloniaProperty.Register<XamlStepLineSeries<TModel, TVisual, TLabel>, ICommand>(nameof(PropertyChangedCommand), inherits: true, defaultBindingMode: BindingMode.OneWay);

        /// <inheritdoc cref="IXamlWrapper{T}.WrappedObject"/>
        protected override ISeries WrappedSeries => _baseType;

        /// <summary>
        /// Explicit implementation, so the typed wrapped series is reachable only through an
        /// IXamlWrapper reference. It returns the same instance as WrappedSeries, so a change made
        /// through either reference shows up in this wrapper's getters.
        /// </summary>
        StepLineSeries<TModel, TVisual, TLabel> IXamlWrapper<StepLineSeries<TModel, TVisual, TLabel>>.WrappedObject => _baseType;

        #region ICartesianSeries, ISeries properties

        /// <inheritdoc cref="ICartesianSeries.XToolTipLabelFormatter"/>
        Func<ChartPoint, string?>? ICartesianSeries.XToolTipLabelFormatter { get => ((ICartesianSeries)_baseType).XToolTipLabelFormatter; set => ((ICartesianSeries)_baseType).XToolTipLabelFormatter = value; }

        /// <inheritdoc cref="ICartesianSeries.YToolTipLabelFormatter"/>
        Func<ChartPoint, string?>? ICartesianSeries.YToolTipLabelFormatter { get => ((ICartesianSeries)_baseType).YToolTipLabelFormatter; set => ((ICartesianSeries)_baseType).YToolTipLabelFormatter = value; }

        /// <inheritdoc cref="IInternalSeries.SeriesProperties"/>
        SeriesProperties IInternalSeries.SeriesProperties { get => ((IInternalSeries)_baseType).SeriesProperties; set => ((IInternalSeries)_baseType).SeriesProperties = value; }

        /// <inheritdoc cref="ISeries.Values"/>
        IEnumerable? ISeries.Values { get => ((ISeries)_baseType).Values; set => ((ISeries)_baseType).Values = value; }

        /// <inheritdoc cref="ISeries.SeriesId"/>
        int ISeries.SeriesId { get => ((ISeries)_baseType).SeriesId; set => ((ISeries)_baseType).SeriesId = value; }

        /// <inheritdoc cref="ISeries.RequiresFindClosestOnPointerDown"/>
        bool ISeries.RequiresFindClosestOnPointerDown => ((ISeries)_baseType).RequiresFindClosestOnPointerDown;

        /// <inheritdoc cref="ISeries.Name"/>
        string ISeries.Name { set => Name = value; }

        /// <inheritdoc cref="ISeries.DataLabelsFormatter"/>
        Func<ChartPoint, string>? ISeries.DataLabelsFormatter { get => ((ISeries)_baseType).DataLabelsFormatter; set => ((ISeries)_baseType).DataLabelsFormatter = value; }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.DataFactory"/>
        public DataFactory<TModel> DataFactory => _baseType.DataFactory;

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.VisualStates"/>
        public VisualStatesDictionary VisualStates => _baseType.VisualStates;

        /// <inheritdoc cref="IChartElement.ChartElementSource"/>
        ChartElement IChartElement.ChartElementSource => ((IChartElement)_baseType).ChartElementSource;

        #endregion

        #region properties

        /// <inheritdoc cref="CoreStepLineSeries{TModel, TVisual, TLabel, TAreaGeometry, TLineGeometry}.EnableNullSplitting"/>
        public bool EnableNullSplitting
        {
            // Reads the wrapped series, not the Avalonia store. After SetValue the change handler
            // has already copied the value across, so a read right after a write returns the new
            // value. A value written directly on the wrapped series through WrappedObject is also
            // seen here, while GetValue on the property would still report the older stored value.
            get { return _baseType.EnableNullSplitting; }
            set
            {
                // Writing the store instead of the wrapped series keeps local values, bindings,
                // styles and inheritance in one place. Avalonia raises OnPropertyChanged only when
                // the effective value changes, so setting the value the property already holds
                // copies nothing.
                SetValue(EnableNullSplittingProperty, value);
            }
        }

        /// <inheritdoc cref="CoreStepLineSeries{TModel, TVisual, TLabel, TAreaGeometry, TLineGeometry}.GeometrySize"/>
        public double GeometrySize
        {
            // Like every getter in this region, returns the wrapped series' current value, which
            // matches the store as long as changes go through the setter.
            get { return _baseType.GeometrySize; }
            set
            {
                // This wrapper does no range check, so whatever double is stored, including zero
                // or a negative value, is copied unchanged to the wrapped series.
                SetValue(GeometrySizeProperty, value);
            }
        }

        /// <inheritdoc cref="CoreStepLineSeries{TModel, TVisual, TLabel, TAreaGeometry, TLineGeometry}.GeometryFill"/>
        public Paint? GeometryFill
        {
            get { return _baseType.GeometryFill; }
            set
            {
                // Null is a legal value for this nullable paint: it is stored, raised as a change
                // when it replaces a paint, and copied to the wrapped series as null.
                SetValue(GeometryFillProperty, value);
            }
        }

        /// <inheritdoc cref="CoreStepLineSeries{TModel, TVisual, TLabel, TAreaGeometry, TLineGeometry}.GeometryStroke"/>
        public Paint? GeometryStroke
        {
            get { return _baseType.GeometryStroke; }
            set
            {
                // Follows the same path as GeometryFill: SetValue, then OnPropertyChanged, then a
                // nullable cast in MapChangeToBaseType.
                SetValue(GeometryStrokeProperty, value);
            }
        }

        /// <inheritdoc cref="StrokeAndFillCartesianSeries{TModel, TVisual, TLabel}.Stroke"/>
        public Paint? Stroke
        {
            get { return _baseType.Stroke; }
            set
            {
                // The wrapper only routes this paint. What a null or replaced stroke means for
                // drawing is decided by the wrapped series.
                SetValue(StrokeProperty, value);
            }
        }

        /// <inheritdoc cref="StrokeAndFillCartesianSeries{TModel, TVisual, TLabel}.Fill"/>
        public Paint? Fill
        {
            get { return _baseType.Fill; }
            set
            {
                // Same route as Stroke. A null fill reaches the wrapped series as null.
                SetValue(FillProperty, value);
            }
        }

        /// <inheritdoc cref="CartesianSeries{TModel, TVisual, TLabel}.ScalesXAt"/>
        public int ScalesXAt
        {
            get { return _baseType.ScalesXAt; }
            set
            {
                // Any int is accepted and written as it is; this wrapper does not validate the
                // index.
                SetValue(ScalesXAtProperty, value);
            }
        }

        /// <inheritdoc cref="CartesianSeries{TModel, TVisual, TLabel}.ScalesYAt"/>
        public int ScalesYAt
        {
            get { return _baseType.ScalesYAt; }
            set
            {
                // Same as ScalesXAt: no validation, and the value is copied by name in
                // MapChangeToBaseType.
                SetValue(ScalesYAtProperty, value);
            }
        }

        /// <inheritdoc cref="CartesianSeries{TModel, TVisual, TLabel}.DataLabelsPosition"/>
        public DataLabelsPosition DataLabelsPosition
        {
            get { return _baseType.DataLabelsPosition; }
            set
            {
                // An enum value stored and copied through an unboxing cast. Because the type is a
                // value type, the store always holds a value here.
                SetValue(DataLabelsPositionProperty, value);
            }
        }

        /// <inheritdoc cref="CartesianSeries{TModel, TVisual, TLabel}.DataLabelsTranslate"/>
        public LvcPoint? DataLabelsTranslate
        {
            // Nullable point: a null translation is a valid state and is returned as null.
            get { return _baseType.DataLabelsTranslate; }
            set
            {
                // Clearing this to null reaches the wrapped series as null, because the nullable
                // unboxing cast accepts both a boxed point and null.
                SetValue(DataLabelsTranslateProperty, value);
            }
        }

        /// <inheritdoc cref="CartesianSeries{TModel, TVisual, TLabel}.XToolTipLabelFormatter"/>
        public Func<ChartPoint, string> XToolTipLabelFormatter
        {
            // The wrapped series holds a formatter typed for its own point type. There is no
            // compile-time conversion to the untyped Func, so the cast goes through object and is
            // checked at run time against the delegate actually stored. A null formatter comes
            // back as null.
            get { return (Func<ChartPoint, string>)(object)_baseType.XToolTipLabelFormatter; }
            set
            {
                // Stored untyped in the Avalonia store; MapChangeToBaseType later casts it to the
                // typed formatter before assigning it to the wrapped series.
                SetValue(XToolTipLabelFormatterProperty, value);
            }
        }

        /// <inheritdoc cref="CartesianSeries{TModel, TVisual, TLabel}.YToolTipLabelFormatter"/>
        public Func<ChartPoint, string> YToolTipLabelFormatter
        {
            // Same round trip through object as XToolTipLabelFormatter, here for the Y formatter.
            get { return (Func<ChartPoint, string>)(object)_baseType.YToolTipLabelFormatter; }
            set
            {
                // Copied under its own case name, so X and Y formatters never overwrite each
                // other.
                SetValue(YToolTipLabelFormatterProperty, value);
            }
        }

        /// <inheritdoc cref="CartesianSeries{TModel, TVisual, TLabel}.ClippingMode"/>
        public ClipMode ClippingMode
        {
            get { return _baseType.ClippingMode; }
            set
            {
                // The enum value is copied as it is; the wrapped series decides what each clip
                // mode does.
                SetValue(ClippingModeProperty, value);
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.SeriesProperties"/>
        public SeriesProperties SeriesProperties
        {
            // Reads the public SeriesProperties of the wrapped series. The explicit
            // IInternalSeries member above reaches the same value through the interface.
            get { return _baseType.SeriesProperties; }
            set
            {
                // Unlike the explicit IInternalSeries setter, which writes the wrapped series
                // directly and bypasses the store, this setter goes through the store.
                SetValue(SeriesPropertiesProperty, value);
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.Name"/>
        public string SeriesName
        {
            // The wrapper calls this SeriesName, but it is backed by the wrapped series' Name.
            get { return _baseType.Name; }
            set
            {
                // The registration is named SeriesName, so MapChangeToBaseType dispatches on that
                // name and then writes Name on the wrapped series.
                SetValue(SeriesNameProperty, value);
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.Values"/>
        public object? Values
        {
            // The setter's value reaches the wrapped series only through ValuesMap, so whatever
            // that step stored is what comes back here.
            get { return _baseType.Values; }
            set
            {
                // Stored as a plain object, so any collection or null can be set or bound here.
                // Its handling is left to ValuesMap.
                SetValue(ValuesProperty, value);
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.Pivot"/>
        public double Pivot
        {
            // A double copied without checks, like GeometrySize.
            get { return _baseType.Pivot; }
            set
            {
                SetValue(PivotProperty, value);
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.Mapping"/>
        public Func<TModel, int, Coordinate>? Mapping
        {
            // The wrapper and the wrapped series share the exact delegate type, so no cast through
            // object is needed in either direction, unlike the formatters.
            get { return _baseType.Mapping; }
            set
            {
                // A null mapping is stored and copied as null; the cast in MapChangeToBaseType
                // accepts it.
                SetValue(MappingProperty, value);
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.GeometrySvg"/>
        public string? GeometrySvg
        {
            // Nullable string: null is stored and copied as null.
            get { return _baseType.GeometrySvg; }
            set
            {
                SetValue(GeometrySvgProperty, value);
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ZIndex"/>
        public int ZIndex
        {
            // An int copied as it is; the wrapper does not interpret the ordering.
            get { return _baseType.ZIndex; }
            set
            {
                SetValue(ZIndexProperty, value);
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.DataLabelsFormatter"/>
        public Func<ChartPoint, string>? DataLabelsFormatter
        {
            // Reads back through object for the same typed-to-untyped reason as the tooltip
            // formatters; a null formatter comes back as null.
            get { return (Func<ChartPoint, string>)(object)_baseType.DataLabelsFormatter; }
            set
            {
                // The untyped delegate stored here is cast to the typed form only when
                // MapChangeToBaseType copies it.
                SetValue(DataLabelsFormatterProperty, value);
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.IsHoverable"/>
        public bool IsHoverable
        {
            get { return _baseType.IsHoverable; }
            // Same SeriesName-free, name-based path as the other setters, written on one line.
            set { SetValue(IsHoverableProperty, value); }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.IsVisibleAtLegend"/>
        public bool IsVisibleAtLegend
        {
            get { return _baseType.IsVisibleAtLegend; }
            // Also one line; its change is copied by the IsVisibleAtLegend case.
            set { SetValue(IsVisibleAtLegendProperty, value); }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.DataPadding"/>
        public LvcPoint DataPadding
        {
            // A non-nullable value type, so the store and the wrapped series always hold a point
            // here.
            get { return _baseType.DataPadding; }
            set
            {
                // The unboxing cast in MapChangeToBaseType cannot meet null for this property,
                // because LvcPoint is a value type.
                SetValue(DataPaddingProperty, value);
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.AnimationsSpeed"/>
        public TimeSpan? AnimationsSpeed
        {
            // Nullable TimeSpan: null is a valid stored value and is returned as null.
            get { return _baseType.AnimationsSpeed; }
            set
            {
                // The nullable cast in MapChangeToBaseType copies null as null.
                SetValue(AnimationsSpeedProperty, value);
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.EasingFunction"/>
        public Func<float, float>? EasingFunction
        {
            get { return _baseType.EasingFunction; }
            set
            {
                // A null easing delegate is stored and copied as null.
                SetValue(EasingFunctionProperty, value);
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.MiniatureShapeSize"/>
        public double MiniatureShapeSize
        {
            get { return _baseType.MiniatureShapeSize; }
            set
            {
                // A double copied without range checks.
                SetValue(MiniatureShapeSizeProperty, value);
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.MiniatureStrokeThickness"/>
        public double MiniatureStrokeThickness
        {
            get { return _baseType.MiniatureStrokeThickness; }
            set
            {
                // Same as MiniatureShapeSize: written to the wrapped series unchanged.
                SetValue(MiniatureStrokeThicknessProperty, value);
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ShowDataLabels"/>
        public bool ShowDataLabels
        {
            get { return _baseType.ShowDataLabels; }
            set
            {
                // A boolean copied by unboxing. The store always holds a value, falling back to
                // the registered default.
                SetValue(ShowDataLabelsProperty, value);
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.DataLabelsPaint"/>
        public Paint? DataLabelsPaint
        {
            get { return _baseType.DataLabelsPaint; }
            set
            {
                // A null paint is copied as null.
                SetValue(DataLabelsPaintProperty, value);
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.DataLabelsSize"/>
        public double DataLabelsSize
        {
            get { return _baseType.DataLabelsSize; }
            set
            {
                // No lower bound is checked here; the stored double is copied as it is.
                SetValue(DataLabelsSizeProperty, value);
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.DataLabelsRotation"/>
        public double DataLabelsRotation
        {
            get { return _baseType.DataLabelsRotation; }
            set
            {
                // The rotation value is copied as it is, with no normalisation here.
                SetValue(DataLabelsRotationProperty, value);
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.DataLabelsPadding"/>
        public Padding DataLabelsPadding
        {
            get { return _baseType.DataLabelsPadding; }
            set
            {
                // Padding is copied through an unboxing cast, so it is treated as always present.
                SetValue(DataLabelsPaddingProperty, value);
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.DataLabelsMaxWidth"/>
        public double DataLabelsMaxWidth
        {
            get { return _baseType.DataLabelsMaxWidth; }
            set
            {
                // No range check; the value is copied as it is.
                SetValue(DataLabelsMaxWidthProperty, value);
            }
        }

        /// <inheritdoc cref="ChartElement.Tag"/>
        public object? Tag
        {
            // Returns the wrapped series' Tag, which is what the store last copied unless it was
            // changed on the wrapped series directly.
            get { return _baseType.Tag; }
            set
            {
                // Any object, or null, is accepted. MapChangeToBaseType copies it with no cast
                // because both sides hold a plain object.
                SetValue(TagProperty, value);
            }
        }

        /// <inheritdoc cref="ChartElement.IsVisible"/>
        public bool IsVisible
        {
            // Reads visibility from the wrapped series, not from the Avalonia store.
            get { return _baseType.IsVisible; }
            set
            {
                // The change is dispatched under the name IsVisible and copied from
                // IsVisibleProperty.
                SetValue(IsVisibleProperty, value);
            }
        }

        #endregion

        #region events

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.PointMeasured"/>
        public event Action<ChartPoint<TModel, TVisual, TLabel>> PointMeasured
        {
            // Subscriptions go straight onto the wrapped series' event, so the wrapper keeps no
            // handler list of its own. Handlers receive the typed point the wrapped series raises.
            add
            {
                _baseType.PointMeasured += value;
            }

            // Removal succeeds only with the same delegate instance that was added, because the
            // wrapped series' event does the matching.
            remove
            {
                _baseType.PointMeasured -= value;
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.PointMeasured"/>
        public ICommand? PointMeasuredCommand
        {
            // Unlike the other properties, command getters read the Avalonia store. The wrapped
            // series has no command members, so the command exists only here.
            get { return (ICommand?)GetValue(PointMeasuredCommandProperty); }
            set
            {
                // The first change of this property makes MapChangeToBaseType attach a bridging
                // handler to PointMeasured. Later changes only replace the command that this
                // handler reads.
                SetValue(PointMeasuredCommandProperty, value);
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.PointCreated"/>
        public event Action<ChartPoint<TModel, TVisual, TLabel>> PointCreated
        {
            // Forwarded the same way as PointMeasured; handlers get the typed point the wrapped
            // series passes when it raises PointCreated.
            add
            {
                _baseType.PointCreated += value;
            }

            remove
            {
                // Needs the same delegate instance that was added.
                _baseType.PointCreated -= value;
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.PointCreated"/>
        public ICommand? PointCreatedCommand
        {
            // Read from the store, as with every command property.
            get { return (ICommand?)GetValue(PointCreatedCommandProperty); }
            set
            {
                // The first change attaches the bridge to PointCreated; later changes reuse it.
                SetValue(PointCreatedCommandProperty, value);
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.DataPointerDown"/>
        public event ChartPointsHandler<TModel, TVisual, TLabel> DataPointerDown
        {
            // This delegate type takes two arguments. That is why the bridge for
            // DataPointerDownCommand packs both into one command parameter.
            add
            {
                _baseType.DataPointerDown += value;
            }

            remove
            {
                // Removal is matched by the wrapped series, as for the other events.
                _baseType.DataPointerDown -= value;
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.DataPointerDown"/>
        public ICommand? DataPointerDownCommand
        {
            // Store-backed like the other commands. It defaults to null because its registration
            // gives no default.
            get { return (ICommand?)GetValue(DataPointerDownCommandProperty); }
            set
            {
                // Registered with OneWay as its default binding mode, so a binding without an
                // explicit mode flows from source to this property only.
                SetValue(DataPointerDownCommandProperty, value);
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ChartPointPointerHover"/>
        public event ChartPointHandler<TModel, TVisual, TLabel> ChartPointPointerHover
        {
            // Two-argument handler type. Subscribers attach directly to the wrapped series' hover
            // event.
            add
            {
                _baseType.ChartPointPointerHover += value;
            }

            remove
            {
                _baseType.ChartPointPointerHover -= value;
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ChartPointPointerHover"/>
        public ICommand? ChartPointPointerHoverCommand
        {
            get { return (ICommand?)GetValue(ChartPointPointerHoverCommandProperty); }
            set
            {
                // The first change attaches the hover bridge. Setting null later leaves the
                // handler attached, but it then finds no command and does nothing.
                SetValue(ChartPointPointerHoverCommandProperty, value);
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ChartPointPointerHoverLost"/>
        public event ChartPointHandler<TModel, TVisual, TLabel> ChartPointPointerHoverLost
        {
            // Forwarded directly. Its bridge is separate from the hover bridge, so the two
            // commands can be set independently.
            add
            {
                _baseType.ChartPointPointerHoverLost += value;
            }

            remove
            {
                _baseType.ChartPointPointerHoverLost -= value;
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ChartPointPointerHoverLost"/>
        public ICommand? ChartPointPointerHoverLostCommand
        {
            get { return (ICommand?)GetValue(ChartPointPointerHoverLostCommandProperty); }
            set
            {
                // Store-backed, with its own entry in _setCommands.
                SetValue(ChartPointPointerHoverLostCommandProperty, value);
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ChartPointPointerDown"/>
        public event ChartPointHandler<TModel, TVisual, TLabel> ChartPointPointerDown
        {
            // Forwarded directly to the wrapped series' pointer-down event for single chart
            // points. DataPointerDown above is a different event.
            add
            {
                _baseType.ChartPointPointerDown += value;
            }

            remove
            {
                _baseType.ChartPointPointerDown -= value;
            }
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ChartPointPointerDown"/>
        public ICommand? ChartPointPointerDownCommand
        {
            get { return (ICommand?)GetValue(ChartPointPointerDownCommandProperty); }
            set
            {
                // The first change attaches the bridge for ChartPointPointerDown.
                SetValue(ChartPointPointerDownCommandProperty, value);
            }
        }

        /// <inheritdoc cref="ChartElement.PropertyChanged"/>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Subscribers are attached to the wrapped series, so they receive its notifications
            // with whatever sender it passes, not notifications for this wrapper's Avalonia
            // properties.
            add
            {
                _baseType.PropertyChanged += value;
            }

            remove
            {
                _baseType.PropertyChanged -= value;
            }
        }

        /// <inheritdoc cref="ChartElement.PropertyChanged"/>
        public ICommand? PropertyChangedCommand
        {
            get { return (ICommand?)GetValue(PropertyChangedCommandProperty); }
            set
            {
                // Its bridge packs the sender and event data of the wrapped series'
                // PropertyChanged into one command parameter.
                SetValue(PropertyChangedCommandProperty, value);
            }
        }

        #endregion

        #region methods

        /// <inheritdoc cref="ChartElement.Invalidate(Chart)"/>
        public void Invalidate(Chart chart)
        {
            // Pure forwarding: the wrapper holds no chart state of its own, so invalidation
            // happens entirely on the wrapped series.
            _baseType.Invalidate(chart);
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.GetMiniatureGeometry(ChartPoint)"/>
        public IDrawnElement GetMiniatureGeometry(ChartPoint point)
        {
            // The returned element is built by the wrapped series; the wrapper adds nothing to it.
            return _baseType.GetMiniatureGeometry(point);
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.SoftDeleteOrDispose(IChartView)"/>
        public void SoftDeleteOrDispose(IChartView chart)
        {
            // Cleanup acts on the wrapped series only. The wrapper's Avalonia store and the
            // bridges recorded in _setCommands are left as they are.
            _baseType.SoftDeleteOrDispose(chart);
        }

        /// <inheritdoc cref="ChartElement.RemoveFromUI(Chart)"/>
        public void RemoveFromUI(Chart chart)
        {
            // Forwarded unchanged; any visuals being removed belong to the wrapped series.
            _baseType.RemoveFromUI(chart);
        }

        /// <inheritdoc cref="CartesianSeries{TModel, TVisual, TLabel}.GetBounds(Chart, ICartesianAxis, ICartesianAxis)"/>
        public SeriesBounds GetBounds(Chart chart, ICartesianAxis secondaryAxis, ICartesianAxis primaryAxis)
        {
            // The axes are passed in the order secondary then primary, unchanged from the caller;
            // swapping them here would measure bounds against the other axis.
            return _baseType.GetBounds(chart, secondaryAxis, primaryAxis);
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.GetPrimaryToolTipText(ChartPoint)"/>
        public string GetPrimaryToolTipText(ChartPoint point)
        {
            // The text comes from the wrapped series' own state, which includes any formatter
            // already copied there by MapChangeToBaseType.
            return _baseType.GetPrimaryToolTipText(point);
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.GetSecondaryToolTipText(ChartPoint)"/>
        public string GetSecondaryToolTipText(ChartPoint point)
        {
            // Same as the primary text: computed entirely by the wrapped series.
            return _baseType.GetSecondaryToolTipText(point);
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.GetStackGroup()"/>
        public int GetStackGroup()
        {
            // The stack group is decided by the wrapped series.
            return _baseType.GetStackGroup();
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.RestartAnimations"/>
        public void RestartAnimations()
        {
            // Restarts the wrapped series' animations. Its animation settings are the ones last
            // copied from AnimationsSpeed and EasingFunction.
            _baseType.RestartAnimations();
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.GetDataLabelText(ChartPoint)"/>
        public string GetDataLabelText(ChartPoint point)
        {
            // Delegates to the wrapped series, which holds the data label formatter copied from
            // DataLabelsFormatter.
            return _baseType.GetDataLabelText(point);
        }

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.ConvertToTypedChartPoint(ChartPoint)"/>
        public ChartPoint<TModel, TVisual, TLabel> ConvertToTypedChartPoint(ChartPoint point)
        {
            // Lets code that holds an untyped ChartPoint get the typed form. The conversion itself
            // is done by the wrapped series.
            return _baseType.ConvertToTypedChartPoint(point);
        }

        /// <inheritdoc cref="ChartElement.RemoveOldPaints(IChartView)"/>
        public void RemoveOldPaints(IChartView chart)
        {
            // Forwarded; the paints involved are those held by the wrapped series.
            _baseType.RemoveOldPaints(chart);
        }

        /// <inheritdoc cref="ISeries.Fetch(Chart)"/>
        IEnumerable<ChartPoint> ISeries.Fetch(Chart chart)
        {
            // Explicit implementation, so this is callable only through an ISeries reference. The
            // points yielded are the wrapped series' own.
            return ((ISeries)_baseType).Fetch(chart);
        }

        /// <inheritdoc cref="ISeries.FindHitPoints(Chart, LvcPoint, FindingStrategy, FindPointFor)"/>
        IEnumerable<ChartPoint> ISeries.FindHitPoints(
            Chart chart, LvcPoint pointerPosition, FindingStrategy strategy, FindPointFor findPointFor)
        {
            // All four arguments pass through unchanged, so hit testing follows the wrapped
            // series' rules.
            return ((ISeries)_baseType).FindHitPoints(chart, pointerPosition, strategy, findPointFor);
        }

        /// <inheritdoc cref="ISeries.OnPointerEnter(ChartPoint)"/>
        void ISeries.OnPointerEnter(ChartPoint point)
        {
            ((ISeries)_baseType).OnPointerEnter(point);
        }

        /// <inheritdoc cref="ISeries.OnPointerLeft(ChartPoint)"/>
        void ISeries.OnPointerLeft(ChartPoint point)
        {
            ((ISeries)_baseType).OnPointerLeft(point);
        }

        /// <inheritdoc cref="ISeries.OnDataPointerDown(IChartView, IEnumerable{ChartPoint}, LvcPoint)"/>
        void ISeries.OnDataPointerDown(IChartView chart, IEnumerable<ChartPoint> points, LvcPoint pointer)
        {
            ((ISeries)_baseType).OnDataPointerDown(chart, points, pointer);
        }

        #endregion

        /// <inheritdoc cref="AvaloniaObject.OnPropertyChanged(AvaloniaPropertyChangedEventArgs)"/>
        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            // The base handling runs first, and only then is the changed value copied onto the
            // wrapped series.
            base.OnPropertyChanged(change);

            // Dispatch is by property name. It works only because each AvaloniaProperty is
            // registered with nameof of the wrapper property it backs. Renaming a property without
            // renaming its registration would stop its changes from reaching the wrapped series,
            // with no error.
            // This runs for every property change whatever its source: the CLR setter, a binding,
            // a style or value inheritance. It is the single point where values are copied to the
            // wrapped series.
            MapChangeToBaseType(change.Property.Name);
        }

        /// <summary>
        /// Copies one changed property from the Avalonia store onto the wrapped series. Each case
        /// re-reads the current effective value with GetValue instead of taking the value carried
        /// by the change, so the wrapped series receives what the store reports now. A null or
        /// unlisted name matches no case and does nothing; calling with no argument has the same
        /// result.
        /// </summary>
        private void MapChangeToBaseType(string? propertyName = null)
        {
            // Matching is on the name alone. A change to any property with a listed name,
            // whichever type registered it, lands in that case and re-reads this class's own
            // property.
            switch (propertyName)
            {
                case nameof(EnableNullSplitting):
                    // An unboxing cast such as (bool) would throw on null. Value-type properties
                    // always hold a value in the store, because it falls back to the registered
                    // default.
                    _baseType.EnableNullSplitting = (bool)GetValue(EnableNullSplittingProperty);
                    break;
                case nameof(GeometrySize):
                    _baseType.GeometrySize = (double)GetValue(GeometrySizeProperty);
                    break;
                case nameof(GeometryFill):
                    // The nullable cast passes a cleared paint through as null.
                    _baseType.GeometryFill = (Paint?)GetValue(GeometryFillProperty);
                    break;
                case nameof(GeometryStroke):
                    _baseType.GeometryStroke = (Paint?)GetValue(GeometryStrokeProperty);
                    break;
                case nameof(Stroke):
                    _baseType.Stroke = (Paint?)GetValue(StrokeProperty);
                    break;
                case nameof(Fill):
                    _baseType.Fill = (Paint?)GetValue(FillProperty);
                    break;
                case nameof(ScalesXAt):
                    // No clamping: the stored int is written as it is.
                    _baseType.ScalesXAt = (int)GetValue(ScalesXAtProperty);
                    break;
                case nameof(ScalesYAt):
                    _baseType.ScalesYAt = (int)GetValue(ScalesYAtProperty);
                    break;
                case nameof(DataLabelsPosition):
                    _baseType.DataLabelsPosition = (DataLabelsPosition)GetValue(DataLabelsPositionProperty);
                    break;
                case nameof(DataLabelsTranslate):
                    // (LvcPoint?) unboxes a boxed point or null alike, so clearing the translation
                    // copies null.
                    _baseType.DataLabelsTranslate = (LvcPoint?)GetValue(DataLabelsTranslateProperty);
                    break;
                case nameof(XToolTipLabelFormatter):
                    // A plain cast is enough because the store holds object. Whether it succeeds
                    // is checked at run time against the delegate actually stored, and null passes
                    // as null.
                    _baseType.XToolTipLabelFormatter = (Func<ChartPoint<TModel, TVisual, TLabel>, string>)GetValue(XToolTipLabelFormatterProperty);
                    break;
                case nameof(YToolTipLabelFormatter):
                    _baseType.YToolTipLabelFormatter = (Func<ChartPoint<TModel, TVisual, TLabel>, string>)GetValue(YToolTipLabelFormatterProperty);
                    break;
                case nameof(ClippingMode):
                    _baseType.ClippingMode = (ClipMode)GetValue(ClippingModeProperty);
                    break;
                case nameof(SeriesProperties):
                    _baseType.SeriesProperties = (SeriesProperties)GetValue(SeriesPropertiesProperty);
                    break;
                case nameof(SeriesName):
                    // SeriesName lands on the wrapped series' Name. The (string) cast passes null
                    // through.
                    _baseType.Name = (string)GetValue(SeriesNameProperty);
                    break;
                case nameof(Values):
                    // Values is the one property not assigned directly: the raw object from the
                    // store is handed unchanged to ValuesMap.
                    ValuesMap(GetValue(ValuesProperty));
                    break;
                case nameof(Pivot):
                    _baseType.Pivot = (double)GetValue(PivotProperty);
                    break;
                case nameof(Mapping):
                    // The stored delegate has the wrapped series' exact Mapping type, so this cast
                    // needs no variance. A null mapping is copied as null.
                    _baseType.Mapping = (Func<TModel, int, Coordinate>)GetValue(MappingProperty);
                    break;
                case nameof(GeometrySvg):
                    _baseType.GeometrySvg = (string?)GetValue(GeometrySvgProperty);
                    break;
                case nameof(ZIndex):
                    _baseType.ZIndex = (int)GetValue(ZIndexProperty);
                    break;
                case nameof(DataLabelsFormatter):
                    // Same run-time cast as the tooltip formatters, here for data labels.
                    _baseType.DataLabelsFormatter = (Func<ChartPoint<TModel, TVisual, TLabel>, string>)GetValue(DataLabelsFormatterProperty);
                    break;
                case nameof(IsHoverable):
                    _baseType.IsHoverable = (bool)GetValue(IsHoverableProperty);
                    break;
                case nameof(IsVisibleAtLegend):
                    _baseType.IsVisibleAtLegend = (bool)GetValue(IsVisibleAtLegendProperty);
                    break;
                case nameof(DataPadding):
                    // LvcPoint is a value type, so the unboxing cast always finds a value.
                    _baseType.DataPadding = (LvcPoint)GetValue(DataPaddingProperty);
                    break;
                case nameof(AnimationsSpeed):
                    // Null is a valid AnimationsSpeed and is copied as null by the nullable cast.
                    _baseType.AnimationsSpeed = (TimeSpan?)GetValue(AnimationsSpeedProperty);
                    break;
                case nameof(EasingFunction):
                    // A null easing delegate passes the cast as null.
                    _baseType.EasingFunction = (Func<float, float>)GetValue(EasingFunctionProperty);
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
                    // No cast is needed: both the store and the wrapped series hold a plain
                    // object.
                    _baseType.Tag = GetValue(TagProperty);
                    break;
                case nameof(IsVisible):
                    _baseType.IsVisible = (bool)GetValue(IsVisibleProperty);
                    break;
                // Each command case attaches one lambda to the matching event of the wrapped
                // series on the first change, then records the name. The lambda reads the command
                // property every time the event fires, so later replacements need no new handler.
                // Example: set command A, then B, then null. The first change attaches the handler
                // and adds the name, and the second and third stop at the Contains check. Events
                // then run B, and after null they run nothing.
                case nameof(PointMeasuredCommand):
                    // Without this guard, every replacement of the command would add another
                    // handler, and one event would execute the command once per handler.
                    if (_setCommands.Contains(nameof(PointMeasuredCommand))) break;
                    // Add's bool result is discarded because the Contains check above already
                    // established that the name was absent.
                    _ = _setCommands.Add(nameof(PointMeasuredCommand));
                    // The lambda captures this wrapper through the command getter and stays
                    // attached to the wrapped series; nothing in this class removes it.
                    _baseType.PointMeasured += (point) =>
                    {
                        // The typed point itself is the command parameter, so the command receives
                        // the same object as event handlers.
                        // The command runs only when CanExecute accepts this point; otherwise the
                        // event is ignored for the command.
                        if (PointMeasuredCommand is not null && PointMeasuredCommand.CanExecute(point))
                        {
                            // Execute receives the same point object that CanExecute just
                            // accepted.
                            PointMeasuredCommand.Execute(point);
                            return;
                        }
                    };
                    break;
                case nameof(PointCreatedCommand):
                    if (_setCommands.Contains(nameof(PointCreatedCommand))) break;
                    _ = _setCommands.Add(nameof(PointCreatedCommand));
                    // Same one-time bridge for PointCreated. As with PointMeasured, nothing
                    // reaches the command unless it is set and accepts the point.
                    _baseType.PointCreated += (point) =>
                    {
                        if (PointCreatedCommand is not null && PointCreatedCommand.CanExecute(point))
                        {
                            PointCreatedCommand.Execute(point);
                            return;
                        }
                    };
                    break;
                case nameof(DataPointerDownCommand):
                    if (_setCommands.Contains(nameof(DataPointerDownCommand))) break;
                    _ = _setCommands.Add(nameof(DataPointerDownCommand));
                    // DataPointerDown raises two arguments, so CommandParameters.Create packs them
                    // into one object. That object is what both CanExecute and Execute see.
                    _baseType.DataPointerDown += (arg0, arg1) =>
                    {
                        // A new parameter object is built on every event, even when no command is
                        // set, because the null check comes after it.
                        var arg = CommandParameters.Create(arg0, arg1);
                        if (DataPointerDownCommand is not null && DataPointerDownCommand.CanExecute(arg))
                        {
                            // The command gets the packed object, not the raw event arguments.
                            DataPointerDownCommand.Execute(arg);
                            return;
                        }
                    };
                    break;
                case nameof(ChartPointPointerHoverCommand):
                    if (_setCommands.Contains(nameof(ChartPointPointerHoverCommand))) break;
                    _ = _setCommands.Add(nameof(ChartPointPointerHoverCommand));
                    // Hover bridge: the two handler arguments are packed the same way as for
                    // DataPointerDown.
                    _baseType.ChartPointPointerHover += (arg0, arg1) =>
                    {
                        var arg = CommandParameters.Create(arg0, arg1);
                        if (ChartPointPointerHoverCommand is not null && ChartPointPointerHoverCommand.CanExecute(arg))
                        {
                            // Runs only while a command is set and its CanExecute accepts the
                            // packed arguments.
                            ChartPointPointerHoverCommand.Execute(arg);
                            return;
                        }
                    };
                    break;
                case nameof(ChartPointPointerHoverLostCommand):
                    if (_setCommands.Contains(nameof(ChartPointPointerHoverLostCommand))) break;
                    _ = _setCommands.Add(nameof(ChartPointPointerHoverLostCommand));
                    // The hover-lost bridge is independent of the hover bridge and has its own
                    // name in _setCommands.
                    _baseType.ChartPointPointerHoverLost += (arg0, arg1) =>
                    {
                        var arg = CommandParameters.Create(arg0, arg1);
                        if (ChartPointPointerHoverLostCommand is not null && ChartPointPointerHoverLostCommand.CanExecute(arg))
                        {
                            // Receives a packed object built the same way as the hover command's.
                            ChartPointPointerHoverLostCommand.Execute(arg);
                            return;
                        }
                    };
                    break;
                case nameof(ChartPointPointerDownCommand):
                    if (_setCommands.Contains(nameof(ChartPointPointerDownCommand))) break;
                    _ = _setCommands.Add(nameof(ChartPointPointerDownCommand));
                    // Bridge for pointer down on a single chart point, separate from the
                    // DataPointerDown bridge.
                    _baseType.ChartPointPointerDown += (arg0, arg1) =>
                    {
                        var arg = CommandParameters.Create(arg0, arg1);
                        if (ChartPointPointerDownCommand is not null && ChartPointPointerDownCommand.CanExecute(arg))
                        {
                            // Runs once per raised event, because at most one bridge exists for
                            // this command.
                            ChartPointPointerDownCommand.Execute(arg);
                            return;
                        }
                    };
                    break;
                case nameof(PropertyChangedCommand):
                    if (_setCommands.Contains(nameof(PropertyChangedCommand))) break;
                    _ = _setCommands.Add(nameof(PropertyChangedCommand));
                    // For property changes, the two arguments are the sender and event data the
                    // wrapped series raises. They are packed into one command parameter like the
                    // pointer events.
                    _baseType.PropertyChanged += (arg0, arg1) =>
                    {
                        var arg = CommandParameters.Create(arg0, arg1);
                        if (PropertyChangedCommand is not null && PropertyChangedCommand.CanExecute(arg))
                        {
                            // The command receives the packed sender and event data. Changes reach
                            // it only when the wrapped series itself raises PropertyChanged.
                            PropertyChangedCommand.Execute(arg);
                            return;
                        }
                    };
                    break;
            }
        }
    }
}
