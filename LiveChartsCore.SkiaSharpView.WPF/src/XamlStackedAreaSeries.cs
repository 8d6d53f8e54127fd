/*
 * Exposes one engine StackedAreaSeries to WPF as a XAML element, so a stacked area series can be
 * declared, styled and bound like any other control. The static constructor registers a dependency
 * property for each setting and takes every non-command default from a separate default engine
 * series, so the WPF side and each new engine series start equal. A setter only calls SetValue;
 * WPF then calls OnPropertyChanged, which hands the property name to MapChangeToBaseType, whose
 * switch copies the new value onto the wrapped engine series that the getters read back. Command
 * properties live only on the WPF side, and on their first change each attaches one engine-event
 * handler that looks up the current command every time the event fires. Events, interface members
 * and the remaining chart methods forward straight to the engine series.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using LiveChartsCore.Drawing;
using LiveChartsCore.Generators;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Providers;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.VisualStates;

#nullable enable
namespace LiveChartsCore.SkiaSharpView.WPF
{
    /// <summary>
    /// WPF wrapper around one StackedAreaSeries. Each setting is a dependency property whose
    /// changes are copied to the engine series, and events are forwarded to it. Each command
    /// property is executed from the matching engine event. The type arguments must satisfy
    /// StackedAreaSeries, because the wrapper constructs one.
    /// </summary>
    [XamlClass(typeof(StackedAreaSeries<,,>), TVisual = typeof(CircleGeometry))]
    public class XamlStackedAreaSeries<TModel, TVisual, TLabel>
        : XamlSeries, ILineSeries, ICartesianSeries, ISeries, IChartElement,
            System.ComponentModel.INotifyPropertyChanged, IStrokedAndFilled, IErrorSeries, IInternalSeries,
            IXamlWrapper<StackedAreaSeries<TModel, TVisual, TLabel>>
        where TVisual : BoundedDrawnGeometry, new ()
        where TLabel : BaseLabelGeometry, new ()
    {
        /// <summary>
        /// This engine series is used only as a source of default values for the property metadata.
        /// Reading defaults from it keeps each dependency-property default equal to what a fresh
        /// engine series holds. An unset or cleared property then agrees with the engine.
        /// </summary>
        private static readonly StackedAreaSeries<
            TModel, TVisual, TLabel> _defaultStackedAreaSeries;

        /// <summary>
        /// There is one set of these static fields per closed generic type: the
        /// GeometrySizeProperty of XamlStackedAreaSeries&lt;A, B, C&gt; and that of another
        /// type-argument set are different registrations with their own defaults. The static
        /// constructor assigns every one of them before any instance can exist, so instance code
        /// never sees them null.
        /// </summary>
        public static readonly System.Windows.DependencyProperty GeometrySizeProperty;
        public static readonly System.Windows.DependencyProperty LineSmoothnessProperty;
        public static readonly System.Windows.DependencyProperty EnableNullSplittingProperty;
        public static readonly System.Windows.DependencyProperty GeometryFillProperty;
        public static readonly System.Windows.DependencyProperty GeometryStrokeProperty;
        public static readonly System.Windows.DependencyProperty ShowErrorProperty;
        public static readonly System.Windows.DependencyProperty ErrorPaintProperty;
        public static readonly System.Windows.DependencyProperty StrokeProperty;
        public static readonly System.Windows.DependencyProperty FillProperty;
        public static readonly System.Windows.DependencyProperty ScalesXAtProperty;
        public static readonly System.Windows.DependencyProperty ScalesYAtProperty;
        public static readonly System.Windows.DependencyProperty DataLabelsPositionProperty;
        public static readonly System.Windows.DependencyProperty DataLabelsTranslateProperty;
        /// <summary>
        /// Registered with the non-generic Func&lt;ChartPoint, string&gt;, while the engine's
        /// formatter takes the typed ChartPoint&lt;TModel, TVisual, TLabel&gt;; the switch below
        /// bridges the two delegate types at run time.
        /// </summary>
        public static readonly System.Windows.DependencyProperty XToolTipLabelFormatterProperty;
        public static readonly System.Windows.DependencyProperty YToolTipLabelFormatterProperty;
        public static readonly System.Windows.DependencyProperty ClippingModeProperty;
        public static readonly System.Windows.DependencyProperty SeriesPropertiesProperty;
        public static readonly System.Windows.DependencyProperty SeriesNameProperty;
        /// <summary>
        /// Typed object so that a single number, a string or any collection can be set or bound;
        /// SetValue therefore accepts anything, and ValuesMap decides later what the engine
        /// receives.
        /// </summary>
        public static readonly System.Windows.DependencyProperty ValuesProperty;
        public static readonly System.Windows.DependencyProperty PivotProperty;
        /// <summary>
        /// Its registered type includes TModel, so this is another registration that only makes
        /// sense per closed generic type.
        /// </summary>
        public static readonly System.Windows.DependencyProperty MappingProperty;
        public static readonly System.Windows.DependencyProperty GeometrySvgProperty;
        public static readonly System.Windows.DependencyProperty ZIndexProperty;
        public static readonly System.Windows.DependencyProperty DataLabelsFormatterProperty;
        public static readonly System.Windows.DependencyProperty IsHoverableProperty;
        public static readonly System.Windows.DependencyProperty IsVisibleAtLegendProperty;
        public static readonly System.Windows.DependencyProperty DataPaddingProperty;
        public static readonly System.Windows.DependencyProperty AnimationsSpeedProperty;
        public static readonly System.Windows.DependencyProperty EasingFunctionProperty;
        public static readonly System.Windows.DependencyProperty MiniatureShapeSizeProperty;
        public static readonly System.Windows.DependencyProperty MiniatureStrokeThicknessProperty;
        public static readonly System.Windows.DependencyProperty ShowDataLabelsProperty;
        public static readonly System.Windows.DependencyProperty DataLabelsPaintProperty;
        public static readonly System.Windows.DependencyProperty DataLabelsSizeProperty;
        public static readonly System.Windows.DependencyProperty DataLabelsRotationProperty;
        public static readonly System.Windows.DependencyProperty DataLabelsPaddingProperty;
        public static readonly System.Windows.DependencyProperty DataLabelsMaxWidthProperty;
        /// <summary>
        /// Registered under the name Tag on this type, which makes it a different property from
        /// FrameworkElement.TagProperty; this field hides the inherited one, so TagProperty inside
        /// this class always means the engine-backed registration.
        /// </summary>
        public static readonly System.Windows.DependencyProperty TagProperty;
        /// <summary>
        /// Hides UIElement.IsVisibleProperty in the same way; WPF's own IsVisible is read-only and
        /// separate from the engine flag that this registration carries.
        /// </summary>
        public static readonly System.Windows.DependencyProperty IsVisibleProperty;
        /// <summary>
        /// Each command property holds an ICommand only on the WPF side; the engine series never
        /// stores it and sees only the handler that MapChangeToBaseType attaches on the first
        /// change.
        /// </summary>
        public static readonly System.Windows.DependencyProperty PointMeasuredCommandProperty;
        public static readonly System.Windows.DependencyProperty PointCreatedCommandProperty;
        public static readonly System.Windows.DependencyProperty DataPointerDownCommandProperty;
        public static readonly System.Windows.DependencyProperty ChartPointPointerHoverCommandProperty;
        public static readonly System.Windows.DependencyProperty ChartPointPointerHoverLostCommandProperty;
        public static readonly System.Windows.DependencyProperty ChartPointPointerDownCommandProperty;
        /// <summary>
        /// The only command property fed by INotifyPropertyChanged; the other six are driven by
        /// chart-point events.
        /// </summary>
        public static readonly System.Windows.DependencyProperty PropertyChangedCommandProperty;

        /// <summary>
        /// Each wrapper owns one engine series for its whole lifetime. Every getter, event, command
        /// handler and method below forwards to this instance, so it is never replaced.
        /// </summary>
        private readonly StackedAreaSeries<TModel, TVisual, TLabel> _baseType = new StackedAreaSeries<TModel, TVisual, TLabel>();
        /// <summary>
        /// Holds the names of command properties whose forwarding handler is already attached to
        /// the engine series. Without this guard, each new command value would add another
        /// subscription, and the command would run once per subscription for each event.
        /// </summary>
        private HashSet<string> _setCommands = new HashSet<string>();

        /// <summary>
        /// Gives XamlSeries the engine series this wrapper forwards to.
        /// </summary>
        protected override ISeries WrappedSeries => _baseType;

        /// <summary>
        /// Code that reaches the wrapper through IXamlWrapper gets the engine series instance
        /// itself; settings written on that instance skip the dependency properties, so GetValue
        /// can afterwards differ from the public getters.
        /// </summary>
        StackedAreaSeries<TModel, TVisual, TLabel>
            IXamlWrapper<StackedAreaSeries<TModel, TVisual, TLabel>>.WrappedObject =>
                _baseType;

        /// <summary>
        /// These explicit interface members read and write the engine series directly and bypass
        /// the dependency property. A value set through the interface is not returned by GetValue,
        /// and a later change to XToolTipLabelFormatterProperty overwrites it.
        /// </summary>
        System.Func<ChartPoint, string> Kernel.Sketches.ICartesianSeries.XToolTipLabelFormatter {
            // The cast selects the interface's version of the formatter, whose delegate type
            // matches this member, rather than the typed formatter that CartesianSeries exposes
            // and the switch writes.
            get => ((Kernel.Sketches.ICartesianSeries)_baseType).XToolTipLabelFormatter;
            set => ((Kernel.Sketches.ICartesianSeries)_baseType).XToolTipLabelFormatter = value;
        }

        /// <summary>
        /// Same forwarding as the X formatter above, for YToolTipLabelFormatter; it likewise leaves
        /// YToolTipLabelFormatterProperty untouched.
        /// </summary>
        System.Func<ChartPoint, string> Kernel.Sketches.ICartesianSeries.YToolTipLabelFormatter {
            get => ((Kernel.Sketches.ICartesianSeries)_baseType).YToolTipLabelFormatter;
            set => ((Kernel.Sketches.ICartesianSeries)_baseType).YToolTipLabelFormatter = value;
        }

        /// <summary>
        /// Like the formatter members above, writes through IInternalSeries go straight to the
        /// engine series without touching SeriesPropertiesProperty.
        /// </summary>
        SeriesProperties IInternalSeries.SeriesProperties {
            get => ((IInternalSeries)_baseType).SeriesProperties;
            set => ((IInternalSeries)_baseType).SeriesProperties = value;
        }

        /// <summary>
        /// Assigning through ISeries skips both the dependency property and ValuesMap, so the
        /// engine receives the enumerable exactly as given.
        /// </summary>
        System.Collections.IEnumerable ISeries.Values {
            // Because a write here leaves ValuesProperty at its old value, a later SetValue of
            // that same old value raises no change and does not reach the engine, which keeps the
            // collection given here.
            get => ((ISeries)_baseType).Values;
            set => ((ISeries)_baseType).Values = value;
        }

        /// <summary>
        /// There is no dependency property for the id; it exists only on the engine series.
        /// </summary>
        int ISeries.SeriesId {
            // Both accessors go to the engine, so the id read from the wrapper and the id on the
            // instance handed out by IXamlWrapper are always the same number.
            get => ((ISeries)_baseType).SeriesId;
            set => ((ISeries)_baseType).SeriesId = value;
        }

        /// <summary>
        /// Read-only; the answer always comes from the engine series.
        /// </summary>
        bool ISeries.RequiresFindClosestOnPointerDown {
            get => ((ISeries)_baseType).RequiresFindClosestOnPointerDown;
        }

        /// <summary>
        /// Code holding the wrapper as ISeries reaches this member and writes the engine directly,
        /// while code holding the wrapper's own type reaches the public DataLabelsFormatter, which
        /// goes through DataLabelsFormatterProperty. Only the second route leaves the formatter in
        /// GetValue, and a later change of that property overwrites a formatter set here.
        /// </summary>
        System.Func<ChartPoint, string> ISeries.DataLabelsFormatter {
            get => ((ISeries)_baseType).DataLabelsFormatter;
            set => ((ISeries)_baseType).DataLabelsFormatter = value;
        }

        /// <summary>
        /// Read-only and held by the engine series, so there is no dependency property to bind.
        /// </summary>
        public DataFactory<TModel> DataFactory =>
            ((Series<TModel, TVisual, TLabel>)_baseType).DataFactory;

        /// <summary>
        /// The dictionary belongs to the engine series; states added through it go straight into
        /// the engine's dictionary, with no dependency property or change callback involved.
        /// </summary>
        public VisualStatesDictionary VisualStates =>
            ((Series<TModel, TVisual, TLabel>)_baseType).VisualStates;

        /// <summary>
        /// Forwards the engine's answer, so the wrapper reports the same chart element source as
        /// the series it wraps.
        /// </summary>
        ChartElement IChartElement.ChartElementSource => ((IChartElement)_baseType).ChartElementSource;

        /// <summary>
        /// Runs once per closed generic type. Each TModel, TVisual and TLabel combination therefore
        /// registers its own properties and gets its own default series. The default series must
        /// exist before the first Register call, because each registration reads a value from it.
        /// </summary>
        static XamlStackedAreaSeries()
        {
            // Must be created before any Register call below, since each one reads a default from
            // it.
            _defaultStackedAreaSeries = new StackedAreaSeries<TModel, TVisual, TLabel>();

            // Command properties default to null, so no engine handler is attached until a command
            // is first set.
            PointMeasuredCommandProperty = System.Windows.DependencyProperty.Register(
                nameof(PointMeasuredCommand),
                typeof(ICommand), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(null));

            // All seven command registrations share this shape and pass no change callback;
            // OnPropertyChanged already receives each change and routes it by name to
            // MapChangeToBaseType.
            PointCreatedCommandProperty = System.Windows.DependencyProperty.Register(
                nameof(PointCreatedCommand),
                typeof(ICommand), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(null));

            // The handler later attached for this command receives one parameter built from the
            // chart view and the points, not the points alone.
            DataPointerDownCommandProperty = System.Windows.DependencyProperty.Register(
                nameof(DataPointerDownCommand),
                typeof(ICommand), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(null));

            ChartPointPointerHoverCommandProperty = System.Windows.DependencyProperty.Register(
                nameof(ChartPointPointerHoverCommand),
                typeof(ICommand), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(null));

            ChartPointPointerHoverLostCommandProperty = System.Windows.DependencyProperty.Register(
                nameof(ChartPointPointerHoverLostCommand),
                typeof(ICommand), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(null));

            ChartPointPointerDownCommandProperty = System.Windows.DependencyProperty.Register(
                nameof(ChartPointPointerDownCommand),
                typeof(ICommand), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(null));

            PropertyChangedCommandProperty = System.Windows.DependencyProperty.Register(
                nameof(PropertyChangedCommand),
                typeof(ICommand), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(null));

            // The cast selects the member as declared on CoreLineSeries. This matches the getter
            // and the switch case for this property, so all three refer to the same declaration.
            GeometrySizeProperty = System.Windows.DependencyProperty.Register(
                nameof(GeometrySize),
                typeof(double),
                typeof(XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((CoreLineSeries<TModel, TVisual, TLabel, CubicBezierAreaGeometry, LineGeometry>)_defaultStackedAreaSeries).GeometrySize));

            // The metadata default must be exactly the registered type, here a boxed double, or
            // Register throws ArgumentException; that would abort the whole static constructor and
            // make every use of this closed type throw TypeInitializationException. The engine
            // property read here therefore has to yield a double.
            LineSmoothnessProperty = System.Windows.DependencyProperty.Register(
                nameof(LineSmoothness),
                typeof(double),
                typeof(XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((CoreLineSeries<TModel, TVisual, TLabel, CubicBezierAreaGeometry, LineGeometry>)_defaultStackedAreaSeries).LineSmoothness));

            // ClearValue on a wrapper returns this property to the engine's default and, when that
            // differs from the current value, raises a change that writes the default back to the
            // engine. For example, after EnableNullSplitting was set to the opposite of its
            // default, clearing it puts the default into the engine again.
            EnableNullSplittingProperty = System.Windows.DependencyProperty.Register(
                nameof(EnableNullSplitting),
                typeof(bool),
                typeof(XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((CoreLineSeries<TModel, TVisual, TLabel, CubicBezierAreaGeometry, LineGeometry>)_defaultStackedAreaSeries).EnableNullSplitting));

            // For reference-type defaults such as paints, the metadata holds the same object the
            // default series holds. That one object is the default for every instance of this
            // closed type.
            GeometryFillProperty = System.Windows.DependencyProperty.Register(
                nameof(GeometryFill),
                typeof(LiveChartsCore.Painting.Paint), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((CoreLineSeries<TModel, TVisual, TLabel, CubicBezierAreaGeometry, LineGeometry>)_defaultStackedAreaSeries).GeometryFill));

            // For an unset paint property, GetValue returns the default series' paint while the
            // public getter returns the paint this wrapper's own engine holds; the two may be
            // different objects even though neither was ever set.
            GeometryStrokeProperty = System.Windows.DependencyProperty.Register(
                nameof(GeometryStroke),
                typeof(LiveChartsCore.Painting.Paint), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((CoreLineSeries<TModel, TVisual, TLabel, CubicBezierAreaGeometry, LineGeometry>)_defaultStackedAreaSeries).GeometryStroke));

            ShowErrorProperty = System.Windows.DependencyProperty.Register(
                nameof(ShowError),
                typeof(bool),
                typeof(XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((CoreLineSeries<TModel, TVisual, TLabel, CubicBezierAreaGeometry, LineGeometry>)_defaultStackedAreaSeries).ShowError));

            ErrorPaintProperty = System.Windows.DependencyProperty.Register(
                nameof(ErrorPaint),
                typeof(LiveChartsCore.Painting.Paint), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((CoreLineSeries<TModel, TVisual, TLabel, CubicBezierAreaGeometry, LineGeometry>)_defaultStackedAreaSeries).ErrorPaint));

            StrokeProperty = System.Windows.DependencyProperty.Register(
                nameof(Stroke),
                typeof(LiveChartsCore.Painting.Paint), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((StrokeAndFillCartesianSeries<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).Stroke));

            FillProperty = System.Windows.DependencyProperty.Register(
                nameof(Fill),
                typeof(LiveChartsCore.Painting.Paint), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((StrokeAndFillCartesianSeries<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).Fill));

            ScalesXAtProperty = System.Windows.DependencyProperty.Register(
                nameof(ScalesXAt),
                typeof(int),
                typeof(XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((CartesianSeries<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).ScalesXAt));

            ScalesYAtProperty = System.Windows.DependencyProperty.Register(
                nameof(ScalesYAt),
                typeof(int),
                typeof(XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((CartesianSeries<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).ScalesYAt));

            // The boxed default has to be a DataLabelsPosition itself; an int with the same number
            // would fail the type check in Register.
            DataLabelsPositionProperty = System.Windows.DependencyProperty.Register(
                nameof(DataLabelsPosition),
                typeof(LiveChartsCore.Measure.DataLabelsPosition), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((CartesianSeries<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).DataLabelsPosition));

            // The property type is a nullable point, so null is accepted by SetValue here.
            // DataPadding below, by contrast, is a plain LvcPoint and rejects null.
            DataLabelsTranslateProperty = System.Windows.DependencyProperty.Register(
                nameof(DataLabelsTranslate),
                typeof(LiveChartsCore.Drawing.LvcPoint?), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((CartesianSeries<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).DataLabelsTranslate));

            // Register accepts this default only when the engine's formatter is null or already a
            // Func<ChartPoint, string>, since the default must match the registered delegate type.
            XToolTipLabelFormatterProperty = System.Windows.DependencyProperty.Register(
                nameof(XToolTipLabelFormatter),
                typeof(System.Func<ChartPoint, string>), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((CartesianSeries<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).XToolTipLabelFormatter));

            YToolTipLabelFormatterProperty = System.Windows.DependencyProperty.Register(
                nameof(YToolTipLabelFormatter),
                typeof(System.Func<ChartPoint, string>), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((CartesianSeries<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).YToolTipLabelFormatter));

            ClippingModeProperty = System.Windows.DependencyProperty.Register(
                nameof(ClippingMode),
                typeof(LiveChartsCore.Measure.ClipMode), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((CartesianSeries<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).ClippingMode));

            // A later change of this property overwrites a value written through IInternalSeries,
            // but setting it to the value WPF already holds raises no change and leaves the
            // interface write in place.
            SeriesPropertiesProperty = System.Windows.DependencyProperty.Register(
                nameof(SeriesProperties),
                typeof(LiveChartsCore.Kernel.SeriesProperties), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((Series<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).SeriesProperties));

            // Registered as SeriesName rather than Name; FrameworkElement's own Name is a separate
            // WPF property, so setting Name on the element does not reach the engine, and a change
            // to it falls to the switch's default branch.
            SeriesNameProperty = System.Windows.DependencyProperty.Register(
                nameof(SeriesName),
                typeof(string), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((Series<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).Name));

            // The default is taken from the engine's Values. An unset Values property therefore
            // leaves the engine's own collection untouched, because no change is ever raised for
            // it.
            ValuesProperty = System.Windows.DependencyProperty.Register(
                nameof(Values),
                typeof(object), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((Series<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).Values));

            PivotProperty = System.Windows.DependencyProperty.Register(
                nameof(Pivot),
                typeof(double),
                typeof(XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((Series<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).Pivot));

            // The delegate type contains TModel, so SetValue rejects with ArgumentException a Func
            // written for a different model type, and the cast in the switch never meets one.
            MappingProperty = System.Windows.DependencyProperty.Register(
                nameof(Mapping),
                typeof(System.Func<TModel, int, LiveChartsCore.Kernel.Coordinate>), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((Series<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).Mapping));

            // The wrapper never reads or parses this string; it only hands it to the engine series
            // as set.
            GeometrySvgProperty = System.Windows.DependencyProperty.Register(
                nameof(GeometrySvg),
                typeof(string), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((Series<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).GeometrySvg));

            ZIndexProperty = System.Windows.DependencyProperty.Register(
                nameof(ZIndex),
                typeof(int),
                typeof(XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((Series<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).ZIndex));

            // The same null-or-matching-type rule as for the tooltip formatters holds for this
            // default.
            DataLabelsFormatterProperty = System.Windows.DependencyProperty.Register(
                nameof(DataLabelsFormatter),
                typeof(System.Func<ChartPoint, string>), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((Series<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).DataLabelsFormatter));

            IsHoverableProperty = System.Windows.DependencyProperty.Register(
                nameof(IsHoverable),
                typeof(bool),
                typeof(XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((Series<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).IsHoverable));

            IsVisibleAtLegendProperty = System.Windows.DependencyProperty.Register(
                nameof(IsVisibleAtLegend),
                typeof(bool),
                typeof(XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((Series<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).IsVisibleAtLegend));

            // A non-nullable LvcPoint, so null cannot be stored; a XAML attribute string reaches
            // SetValue only after PointTypeConverter has turned it into a point.
            DataPaddingProperty = System.Windows.DependencyProperty.Register(
                nameof(DataPadding),
                typeof(LiveChartsCore.Drawing.LvcPoint), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((Series<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).DataPadding));

            // A nullable TimeSpan: null is a valid value and passes through the (TimeSpan?)
            // unboxing in the switch unchanged.
            AnimationsSpeedProperty = System.Windows.DependencyProperty.Register(
                nameof(AnimationsSpeed),
                typeof(System.TimeSpan?), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((Series<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).AnimationsSpeed));

            EasingFunctionProperty = System.Windows.DependencyProperty.Register(
                nameof(EasingFunction),
                typeof(System.Func<float, float>), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((Series<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).EasingFunction));

            MiniatureShapeSizeProperty = System.Windows.DependencyProperty.Register(
                nameof(MiniatureShapeSize),
                typeof(double),
                typeof(XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((Series<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).MiniatureShapeSize));

            MiniatureStrokeThicknessProperty = System.Windows.DependencyProperty.Register(
                nameof(MiniatureStrokeThickness),
                typeof(double),
                typeof(XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((Series<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).MiniatureStrokeThickness));

            ShowDataLabelsProperty = System.Windows.DependencyProperty.Register(
                nameof(ShowDataLabels),
                typeof(bool),
                typeof(XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((Series<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).ShowDataLabels));

            DataLabelsPaintProperty = System.Windows.DependencyProperty.Register(
                nameof(DataLabelsPaint),
                typeof(LiveChartsCore.Painting.Paint), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((Series<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).DataLabelsPaint));

            DataLabelsSizeProperty = System.Windows.DependencyProperty.Register(
                nameof(DataLabelsSize),
                typeof(double),
                typeof(XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((Series<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).DataLabelsSize));

            DataLabelsRotationProperty = System.Windows.DependencyProperty.Register(
                nameof(DataLabelsRotation),
                typeof(double),
                typeof(XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((Series<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).DataLabelsRotation));

            DataLabelsPaddingProperty = System.Windows.DependencyProperty.Register(
                nameof(DataLabelsPadding),
                typeof(LiveChartsCore.Drawing.Padding), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((Series<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).DataLabelsPadding));

            DataLabelsMaxWidthProperty = System.Windows.DependencyProperty.Register(
                nameof(DataLabelsMaxWidth),
                typeof(double),
                typeof(XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((Series<TModel, TVisual, TLabel>)_defaultStackedAreaSeries).DataLabelsMaxWidth));

            TagProperty = System.Windows.DependencyProperty.Register(
                nameof(Tag),
                typeof(object), typeof(
                    XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((ChartElement)_defaultStackedAreaSeries).Tag));

            IsVisibleProperty = System.Windows.DependencyProperty.Register(
                nameof(IsVisible),
                typeof(bool),
                typeof(XamlStackedAreaSeries<TModel, TVisual, TLabel>),
                new System.Windows.PropertyMetadata(
                    ((ChartElement)_defaultStackedAreaSeries).IsVisible));
        }

        /// <summary>
        /// Nothing is needed here. The engine series is created by its field initializer and
        /// already equals the dependency-property defaults.
        /// </summary>
        public XamlStackedAreaSeries()
        {
        }

        /// <summary>
        /// Getters read the engine series, not the dependency property, so they show what the
        /// engine holds. Setters go through SetValue so that bindings, styles and change
        /// notification apply. The value reaches the engine only later, through OnPropertyChanged
        /// and MapChangeToBaseType.
        /// </summary>
        public double GeometrySize {
            get => ((CoreLineSeries<TModel, TVisual, TLabel, CubicBezierAreaGeometry, LineGeometry>)_baseType).GeometrySize;
            // SetValue throws ArgumentException for a value of the wrong type, such as null for a
            // double. That is why the unboxing casts in MapChangeToBaseType cannot fail for
            // value-type properties.
            set => SetValue(GeometrySizeProperty, value);
        }

        public double LineSmoothness {
            get => ((CoreLineSeries<TModel, TVisual, TLabel, CubicBezierAreaGeometry, LineGeometry>)_baseType).LineSmoothness;
            // For example, LineSmoothness = 0.5 stores 0.5 in WPF, WPF calls OnPropertyChanged for
            // LineSmoothnessProperty, the switch writes 0.5 to the engine, and the getter then
            // returns 0.5; assigning 0.5 again raises no change and touches nothing.
            set => SetValue(LineSmoothnessProperty, value);
        }

        public bool EnableNullSplitting {
            get => ((CoreLineSeries<TModel, TVisual, TLabel, CubicBezierAreaGeometry, LineGeometry>)_baseType).EnableNullSplitting;
            set => SetValue(EnableNullSplittingProperty, value);
        }

        /// <summary>
        /// The type converter lets a XAML attribute string be turned into a Paint for this
        /// property.
        /// </summary>
        [System.ComponentModel.TypeConverter(
            typeof(SkiaSharpView.TypeConverters.HexToPaintTypeConverter))]
        public LiveChartsCore.Painting.Paint GeometryFill {
            get => ((CoreLineSeries<TModel, TVisual, TLabel, CubicBezierAreaGeometry, LineGeometry>)_baseType).GeometryFill;
            set => SetValue(GeometryFillProperty, value);
        }

        [System.ComponentModel.TypeConverter(
            typeof(SkiaSharpView.TypeConverters.HexToPaintTypeConverter))]
        public LiveChartsCore.Painting.Paint GeometryStroke {
            get => ((CoreLineSeries<TModel, TVisual, TLabel, CubicBezierAreaGeometry, LineGeometry>)_baseType).GeometryStroke;
            set => SetValue(GeometryStrokeProperty, value);
        }

        public bool ShowError {
            get => ((CoreLineSeries<TModel, TVisual, TLabel, CubicBezierAreaGeometry, LineGeometry>)_baseType).ShowError;
            set => SetValue(ShowErrorProperty, value);
        }

        [System.ComponentModel.TypeConverter(
            typeof(SkiaSharpView.TypeConverters.HexToPaintTypeConverter))]
        public LiveChartsCore.Painting.Paint ErrorPaint {
            get => ((CoreLineSeries<TModel, TVisual, TLabel, CubicBezierAreaGeometry, LineGeometry>)_baseType).ErrorPaint;
            set => SetValue(ErrorPaintProperty, value);
        }

        [System.ComponentModel.TypeConverter(
            typeof(SkiaSharpView.TypeConverters.HexToPaintTypeConverter))]
        public LiveChartsCore.Painting.Paint Stroke {
            // Stroke and Fill are declared on StrokeAndFillCartesianSeries, so the getter, the
            // registration and the switch case all cast to that type.
            get => ((StrokeAndFillCartesianSeries<TModel, TVisual, TLabel>)_baseType).Stroke;
            set => SetValue(StrokeProperty, value);
        }

        [System.ComponentModel.TypeConverter(
            typeof(SkiaSharpView.TypeConverters.HexToPaintTypeConverter))]
        public LiveChartsCore.Painting.Paint Fill {
            get => ((StrokeAndFillCartesianSeries<TModel, TVisual, TLabel>)_baseType).Fill;
            set => SetValue(FillProperty, value);
        }

        public int ScalesXAt {
            get => ((CartesianSeries<TModel, TVisual, TLabel>)_baseType).ScalesXAt;
            // SetValue calls OnPropertyChanged before it returns, so reading the getter right
            // after the setter already gives the new engine value.
            set => SetValue(ScalesXAtProperty, value);
        }

        public int ScalesYAt {
            get => ((CartesianSeries<TModel, TVisual, TLabel>)_baseType).ScalesYAt;
            set => SetValue(ScalesYAtProperty, value);
        }

        public LiveChartsCore.Measure.DataLabelsPosition DataLabelsPosition {
            get => ((CartesianSeries<TModel, TVisual, TLabel>)_baseType).DataLabelsPosition;
            set => SetValue(DataLabelsPositionProperty, value);
        }

        [System.ComponentModel.TypeConverter(
            typeof(SkiaSharpView.TypeConverters.PointTypeConverter))]
        public LiveChartsCore.Drawing.LvcPoint? DataLabelsTranslate {
            get => ((CartesianSeries<TModel, TVisual, TLabel>)_baseType).DataLabelsTranslate;
            // Null is valid for this nullable point and reaches the engine as null through the
            // (LvcPoint?) unboxing in the switch.
            set => SetValue(DataLabelsTranslateProperty, value);
        }

        /// <summary>
        /// Reading returns the engine's current formatter, so it also shows a formatter written
        /// through ICartesianSeries, which GetValue does not.
        /// </summary>
        public System.Func<ChartPoint, string>? XToolTipLabelFormatter {
            // The same detour through object, in the other direction, from the engine formatter to
            // the property's delegate type.
            get => (System.Func<ChartPoint, string>?)(object?)((CartesianSeries<TModel, TVisual, TLabel>)_baseType).XToolTipLabelFormatter;
            set => SetValue(XToolTipLabelFormatterProperty, value);
        }

        public System.Func<ChartPoint, string>? YToolTipLabelFormatter {
            get => (System.Func<ChartPoint, string>?)(object?)((CartesianSeries<TModel, TVisual, TLabel>)_baseType).YToolTipLabelFormatter;
            set => SetValue(YToolTipLabelFormatterProperty, value);
        }

        public LiveChartsCore.Measure.ClipMode ClippingMode {
            get => ((CartesianSeries<TModel, TVisual, TLabel>)_baseType).ClippingMode;
            set => SetValue(ClippingModeProperty, value);
        }

        public LiveChartsCore.Kernel.SeriesProperties SeriesProperties {
            get => ((Series<TModel, TVisual, TLabel>)_baseType).SeriesProperties;
            set => SetValue(SeriesPropertiesProperty, value);
        }

        /// <summary>
        /// Maps to the engine's Name. The switch in MapChangeToBaseType matches the registered name
        /// SeriesName, not Name.
        /// </summary>
        public string? SeriesName {
            get => ((Series<TModel, TVisual, TLabel>)_baseType).Name;
            set => SetValue(SeriesNameProperty, value);
        }

        [System.ComponentModel.TypeConverter(
            typeof(SkiaSharpView.TypeConverters.ValuesTypeConverter))]
        public object? Values {
            // Reads the engine's Values, which after a change holds ValuesMap's result rather than
            // the object that was set. For example, setting Values to the number 5 stores 5 in
            // ValuesProperty, while this getter then returns a one-element object array holding 5.
            get => ((Series<TModel, TVisual, TLabel>)_baseType).Values;
            // Assigning the same collection instance again raises no change, so ValuesMap does not
            // run a second time; WPF compares old and new values with Equals before notifying.
            set => SetValue(ValuesProperty, value);
        }

        public double Pivot {
            get => ((Series<TModel, TVisual, TLabel>)_baseType).Pivot;
            set => SetValue(PivotProperty, value);
        }

        /// <summary>
        /// The value is assigned as it comes from the dependency property; a null Mapping passes
        /// through to the engine unchanged.
        /// </summary>
        public System.Func<TModel, int, LiveChartsCore.Kernel.Coordinate> Mapping {
            get => ((Series<TModel, TVisual, TLabel>)_baseType).Mapping;
            set => SetValue(MappingProperty, value);
        }

        public string GeometrySvg {
            get => ((Series<TModel, TVisual, TLabel>)_baseType).GeometrySvg;
            set => SetValue(GeometrySvgProperty, value);
        }

        public int ZIndex {
            get => ((Series<TModel, TVisual, TLabel>)_baseType).ZIndex;
            set => SetValue(ZIndexProperty, value);
        }

        public System.Func<ChartPoint, string>? DataLabelsFormatter {
            get => (System.Func<ChartPoint, string>?)(object?)((Series<TModel, TVisual, TLabel>)_baseType).DataLabelsFormatter;
            set => SetValue(DataLabelsFormatterProperty, value);
        }

        public bool IsHoverable {
            get => ((Series<TModel, TVisual, TLabel>)_baseType).IsHoverable;
            set => SetValue(IsHoverableProperty, value);
        }

        public bool IsVisibleAtLegend {
            get => ((Series<TModel, TVisual, TLabel>)_baseType).IsVisibleAtLegend;
            set => SetValue(IsVisibleAtLegendProperty, value);
        }

        [System.ComponentModel.TypeConverter(
            typeof(SkiaSharpView.TypeConverters.PointTypeConverter))]
        public LiveChartsCore.Drawing.LvcPoint DataPadding {
            get => ((Series<TModel, TVisual, TLabel>)_baseType).DataPadding;
            // Setting a point equal to the current one raises no change, because WPF compares the
            // boxed structs with Equals, which for a struct compares field values unless the type
            // overrides it.
            set => SetValue(DataPaddingProperty, value);
        }

        public TimeSpan? AnimationsSpeed {
            get => ((Series<TModel, TVisual, TLabel>)_baseType).AnimationsSpeed;
            set => SetValue(AnimationsSpeedProperty, value);
        }

        public System.Func<float, float>? EasingFunction {
            get => ((Series<TModel, TVisual, TLabel>)_baseType).EasingFunction;
            set => SetValue(EasingFunctionProperty, value);
        }

        public double MiniatureShapeSize {
            get => ((Series<TModel, TVisual, TLabel>)_baseType).MiniatureShapeSize;
            set => SetValue(MiniatureShapeSizeProperty, value);
        }

        public double MiniatureStrokeThickness {
            get => ((Series<TModel, TVisual, TLabel>)_baseType).MiniatureStrokeThickness;
            set => SetValue(MiniatureStrokeThicknessProperty, value);
        }

        public bool ShowDataLabels {
            get => ((Series<TModel, TVisual, TLabel>)_baseType).ShowDataLabels;
            set => SetValue(ShowDataLabelsProperty, value);
        }

        [System.ComponentModel.TypeConverter(
            typeof(SkiaSharpView.TypeConverters.HexToPaintTypeConverter))]
        public LiveChartsCore.Painting.Paint? DataLabelsPaint {
            get => ((Series<TModel, TVisual, TLabel>)_baseType).DataLabelsPaint;
            // In XAML a string is turned into a Paint by HexToPaintTypeConverter before SetValue
            // runs; code has to assign a Paint or null.
            set => SetValue(DataLabelsPaintProperty, value);
        }

        public double DataLabelsSize {
            get => ((Series<TModel, TVisual, TLabel>)_baseType).DataLabelsSize;
            set => SetValue(DataLabelsSizeProperty, value);
        }

        public double DataLabelsRotation {
            get => ((Series<TModel, TVisual, TLabel>)_baseType).DataLabelsRotation;
            set => SetValue(DataLabelsRotationProperty, value);
        }

        [System.ComponentModel.TypeConverter(
            typeof(SkiaSharpView.TypeConverters.PaddingTypeConverter))]
        public LiveChartsCore.Drawing.Padding DataLabelsPadding {
            get => ((Series<TModel, TVisual, TLabel>)_baseType).DataLabelsPadding;
            set => SetValue(DataLabelsPaddingProperty, value);
        }

        public double DataLabelsMaxWidth {
            get => ((Series<TModel, TVisual, TLabel>)_baseType).DataLabelsMaxWidth;
            set => SetValue(DataLabelsMaxWidthProperty, value);
        }

        public object? Tag {
            get => ((ChartElement)_baseType).Tag;
            // This setter uses this class's TagProperty, while a Tag assigned through a
            // FrameworkElement reference sets FrameworkElement.TagProperty instead and never
            // reaches the engine.
            set => SetValue(TagProperty, value);
        }

        public bool IsVisible {
            get => ((ChartElement)_baseType).IsVisible;
            // A caller holding the element as UIElement reads WPF's own read-only IsVisible
            // instead of this engine-backed flag.
            set => SetValue(IsVisibleProperty, value);
        }

        /// <summary>
        /// Events are forwarded, not stored: handlers sit on the engine series, which raises them.
        /// Adding the same handler twice subscribes it twice.
        /// </summary>
        public event Action<ChartPoint<TModel, TVisual, TLabel>> PointMeasured {
            // Subscriptions made here and the handler attached for PointMeasuredCommand sit on the
            // same engine event, so both run when the engine raises it.
            add => ((Series<TModel, TVisual, TLabel>)_baseType).PointMeasured += value;
            // Removal needs the same delegate that was added; the command's handler is a lambda
            // held nowhere else, so it cannot be removed through this accessor.
            remove => ((Series<TModel, TVisual, TLabel>)_baseType).PointMeasured -= value;
        }

        /// <summary>
        /// Command properties keep their value in the dependency property itself, because the
        /// engine series holds no command. For that reason this getter uses GetValue, unlike the
        /// setting properties above.
        /// </summary>
        public ICommand? PointMeasuredCommand {
            get => (ICommand?)GetValue(PointMeasuredCommandProperty);
            set => SetValue(PointMeasuredCommandProperty, value);
        }

        public event Action<ChartPoint<TModel, TVisual, TLabel>> PointCreated {
            add => ((Series<TModel, TVisual, TLabel>)_baseType).PointCreated += value;
            remove => ((Series<TModel, TVisual, TLabel>)_baseType).PointCreated -= value;
        }

        public ICommand? PointCreatedCommand {
            get => (ICommand?)GetValue(PointCreatedCommandProperty);
            set => SetValue(PointCreatedCommandProperty, value);
        }

        /// <summary>
        /// Handlers receive the chart view and the points as two arguments, the same pair that
        /// DataPointerDownCommand receives packed into one parameter.
        /// </summary>
        public event LiveChartsCore.Kernel.Events.ChartPointsHandler<TModel, TVisual, TLabel> DataPointerDown {
            add => ((Series<TModel, TVisual, TLabel>)_baseType).DataPointerDown += value;
            remove => ((Series<TModel, TVisual, TLabel>)_baseType).DataPointerDown -= value;
        }

        public ICommand? DataPointerDownCommand {
            // The attached handler reads this getter on every firing, so GetValue runs inside each
            // engine event.
            get => (ICommand?)GetValue(DataPointerDownCommandProperty);
            set => SetValue(DataPointerDownCommandProperty, value);
        }

        public event Kernel.Events.ChartPointHandler<TModel, TVisual, TLabel> ChartPointPointerHover {
            add => ((Series<TModel, TVisual, TLabel>)_baseType).ChartPointPointerHover += value;
            remove => ((Series<TModel, TVisual, TLabel>)_baseType).ChartPointPointerHover -= value;
        }

        public ICommand? ChartPointPointerHoverCommand {
            get => (ICommand?)GetValue(ChartPointPointerHoverCommandProperty);
            set => SetValue(ChartPointPointerHoverCommandProperty, value);
        }

        public event Kernel.Events.ChartPointHandler<TModel, TVisual, TLabel> ChartPointPointerHoverLost {
            add => ((Series<TModel, TVisual, TLabel>)_baseType).ChartPointPointerHoverLost += value;
            remove => ((Series<TModel, TVisual, TLabel>)_baseType).ChartPointPointerHoverLost -= value;
        }

        public ICommand? ChartPointPointerHoverLostCommand {
            get => (ICommand?)GetValue(ChartPointPointerHoverLostCommandProperty);
            set => SetValue(ChartPointPointerHoverLostCommandProperty, value);
        }

        public event Kernel.Events.ChartPointHandler<TModel, TVisual, TLabel> ChartPointPointerDown {
            add => ((Series<TModel, TVisual, TLabel>)_baseType).ChartPointPointerDown += value;
            remove => ((Series<TModel, TVisual, TLabel>)_baseType).ChartPointPointerDown -= value;
        }

        public ICommand? ChartPointPointerDownCommand {
            get => (ICommand?)GetValue(ChartPointPointerDownCommandProperty);
            set => SetValue(ChartPointPointerDownCommandProperty, value);
        }

        /// <summary>
        /// This event carries the engine series' own property changes, not WPF dependency-property
        /// changes.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged {
            add => ((ChartElement)_baseType).PropertyChanged += value;
            // Unsubscribing here cannot remove the handler attached for PropertyChangedCommand,
            // which no field keeps.
            remove => ((ChartElement)_baseType).PropertyChanged -= value;
        }

        public ICommand? PropertyChangedCommand {
            get => (ICommand?)GetValue(PropertyChangedCommandProperty);
            set => SetValue(PropertyChangedCommandProperty, value);
        }

        /// <summary>
        /// WPF calls this only when the effective value of a property actually changes. A property
        /// left at its default is therefore never copied to the engine series. That is why every
        /// default registered in the static constructor is read from an engine series: both sides
        /// start out equal with no initial sync.
        /// </summary>
        protected override void OnPropertyChanged(System.Windows.DependencyPropertyChangedEventArgs args)
        {
            // Overrides must call the base, which runs the metadata callbacks and the change
            // notification that bindings depend on. Forwarding to the engine comes after it.
            base.OnPropertyChanged(args);
            // Only the name is passed on: the switch re-reads each value with GetValue, which at
            // this point already returns the new effective value, instead of using args.NewValue.
            MapChangeToBaseType(args.Property.Name);
        }

        /// <summary>
        /// Copies one dependency property's current value onto the engine series. The case labels
        /// are nameof strings and must equal the names passed to Register, which also use nameof,
        /// so renaming a property keeps both in step. A property that has a registration but no
        /// case here is stored by WPF and never reaches the engine.
        /// </summary>
        private void MapChangeToBaseType(string? propertyName = null)
        {
            // A null name, which is also the default when the method is called without an
            // argument, falls through to the default branch and changes nothing.
            switch (propertyName)
            {
                // Every case follows one pattern: cast _baseType to the type that declares the
                // member, convert GetValue's object to the member's type, and assign it.
                case (nameof(GeometrySize)):
                    ((CoreLineSeries<TModel, TVisual, TLabel, CubicBezierAreaGeometry, LineGeometry>)_baseType).GeometrySize = (double)GetValue(GeometrySizeProperty);
                    break;
                case (nameof(LineSmoothness)):
                    ((CoreLineSeries<TModel, TVisual, TLabel, CubicBezierAreaGeometry, LineGeometry>)_baseType).LineSmoothness = (double)GetValue(LineSmoothnessProperty);
                    break;
                case (nameof(EnableNullSplitting)):
                    ((CoreLineSeries<TModel, TVisual, TLabel, CubicBezierAreaGeometry, LineGeometry>)_baseType).EnableNullSplitting = (bool)GetValue(EnableNullSplittingProperty);
                    break;
                // A null paint passes the reference cast and reaches the engine as null.
                case (nameof(GeometryFill)):
                    ((CoreLineSeries<TModel, TVisual, TLabel, CubicBezierAreaGeometry, LineGeometry>)_baseType).GeometryFill = (LiveChartsCore.Painting.Paint)GetValue(GeometryFillProperty);
                    break;
                case (nameof(GeometryStroke)):
                    ((CoreLineSeries<TModel, TVisual, TLabel, CubicBezierAreaGeometry, LineGeometry>)_baseType).GeometryStroke = (LiveChartsCore.Painting.Paint)GetValue(GeometryStrokeProperty);
                    break;
                case (nameof(ShowError)):
                    ((CoreLineSeries<TModel, TVisual, TLabel, CubicBezierAreaGeometry, LineGeometry>)_baseType).ShowError = (bool)GetValue(ShowErrorProperty);
                    break;
                case (nameof(ErrorPaint)):
                    ((CoreLineSeries<TModel, TVisual, TLabel, CubicBezierAreaGeometry, LineGeometry>)_baseType).ErrorPaint = (LiveChartsCore.Painting.Paint)GetValue(ErrorPaintProperty);
                    break;
                case (nameof(Stroke)):
                    ((StrokeAndFillCartesianSeries<TModel, TVisual, TLabel>)_baseType).Stroke = (LiveChartsCore.Painting.Paint)GetValue(StrokeProperty);
                    break;
                case (nameof(Fill)):
                    ((StrokeAndFillCartesianSeries<TModel, TVisual, TLabel>)_baseType).Fill = (LiveChartsCore.Painting.Paint)GetValue(FillProperty);
                    break;
                case (nameof(ScalesXAt)):
                    ((CartesianSeries<TModel, TVisual, TLabel>)_baseType).ScalesXAt = (int)GetValue(ScalesXAtProperty);
                    break;
                case (nameof(ScalesYAt)):
                    ((CartesianSeries<TModel, TVisual, TLabel>)_baseType).ScalesYAt = (int)GetValue(ScalesYAtProperty);
                    break;
                case (nameof(DataLabelsPosition)):
                    ((CartesianSeries<TModel, TVisual, TLabel>)_baseType).DataLabelsPosition = (LiveChartsCore.Measure.DataLabelsPosition)GetValue(DataLabelsPositionProperty);
                    break;
                case (nameof(DataLabelsTranslate)):
                    ((CartesianSeries<TModel, TVisual, TLabel>)_baseType).DataLabelsTranslate = (LiveChartsCore.Drawing.LvcPoint?)GetValue(DataLabelsTranslateProperty);
                    break;
                // The engine formatter takes the typed ChartPoint, while the property holds
                // Func<ChartPoint, string>. Casting through object lets the conversion compile and
                // moves the type check to run time. A delegate of another type throws
                // InvalidCastException there, and null passes through as null.
                case (nameof(XToolTipLabelFormatter)):
                    ((CartesianSeries<TModel, TVisual, TLabel>)_baseType).XToolTipLabelFormatter = (System.Func<ChartPoint<TModel, TVisual, TLabel>, string>?)GetValue(XToolTipLabelFormatterProperty);
                    break;
                case (nameof(YToolTipLabelFormatter)):
                    ((CartesianSeries<TModel, TVisual, TLabel>)_baseType).YToolTipLabelFormatter = (System.Func<ChartPoint<TModel, TVisual, TLabel>, string>?)GetValue(YToolTipLabelFormatterProperty);
                    break;
                case (nameof(ClippingMode)):
                    ((CartesianSeries<TModel, TVisual, TLabel>)_baseType).ClippingMode = (LiveChartsCore.Measure.ClipMode)GetValue(ClippingModeProperty);
                    break;
                case nameof(SeriesProperties):
                    ((Series<TModel, TVisual, TLabel>)_baseType).SeriesProperties = (LiveChartsCore.Kernel.SeriesProperties)GetValue(SeriesPropertiesProperty);
                    break;
                // The engine member is Name, so this is the only case whose label differs from the
                // engine member it assigns.
                case (nameof(SeriesName)):
                    ((Series<TModel, TVisual, TLabel>)_baseType).Name = (string?)GetValue(SeriesNameProperty);
                    break;
                // Values is typed object, so it accepts whatever a binding or ValuesTypeConverter
                // produces.
                case nameof(Values):
                    // The value is handed to ValuesMap rather than being cast and assigned here.
                    ValuesMap(GetValue(ValuesProperty));
                    break;
                case (nameof(Pivot)):
                    ((Series<TModel, TVisual, TLabel>)_baseType).Pivot = (double)GetValue(PivotProperty);
                    break;
                // The cast from object to the Func type would throw only for a wrongly typed
                // value, which SetValue already refuses, and it lets null through.
                case (nameof(Mapping)):
                    ((Series<TModel, TVisual, TLabel>)_baseType).Mapping = (System.Func<TModel, int, LiveChartsCore.Kernel.Coordinate>)GetValue(MappingProperty);
                    break;
                // A null string passes the (string) cast and reaches the engine as null.
                case (nameof(GeometrySvg)):
                    ((Series<TModel, TVisual, TLabel>)_baseType).GeometrySvg = (string)GetValue(GeometrySvgProperty);
                    break;
                case (nameof(ZIndex)):
                    ((Series<TModel, TVisual, TLabel>)_baseType).ZIndex = (int)GetValue(ZIndexProperty);
                    break;
                case (nameof(DataLabelsFormatter)):
                    ((Series<TModel, TVisual, TLabel>)_baseType).DataLabelsFormatter = (System.Func<ChartPoint<TModel, TVisual, TLabel>, string>?)GetValue(DataLabelsFormatterProperty);
                    break;
                case (nameof(IsHoverable)):
                    ((Series<TModel, TVisual, TLabel>)_baseType).IsHoverable = (bool)GetValue(IsHoverableProperty);
                    break;
                case (nameof(IsVisibleAtLegend)):
                    ((Series<TModel, TVisual, TLabel>)_baseType).IsVisibleAtLegend = (bool)GetValue(IsVisibleAtLegendProperty);
                    break;
                case (nameof(DataPadding)):
                    ((Series<TModel, TVisual, TLabel>)_baseType).DataPadding = (LiveChartsCore.Drawing.LvcPoint)GetValue(DataPaddingProperty);
                    break;
                case (nameof(AnimationsSpeed)):
                    ((Series<TModel, TVisual, TLabel>)_baseType).AnimationsSpeed = (System.TimeSpan?)GetValue(AnimationsSpeedProperty);
                    break;
                case (nameof(EasingFunction)):
                    ((Series<TModel, TVisual, TLabel>)_baseType).EasingFunction = (System.Func<float, float>?)GetValue(EasingFunctionProperty);
                    break;
                case (nameof(MiniatureShapeSize)):
                    ((Series<TModel, TVisual, TLabel>)_baseType).MiniatureShapeSize = (double)GetValue(MiniatureShapeSizeProperty);
                    break;
                case (nameof(MiniatureStrokeThickness)):
                    ((Series<TModel, TVisual, TLabel>)_baseType).MiniatureStrokeThickness = (double)GetValue(MiniatureStrokeThicknessProperty);
                    break;
                case (nameof(ShowDataLabels)):
                    ((Series<TModel, TVisual, TLabel>)_baseType).ShowDataLabels = (bool)GetValue(ShowDataLabelsProperty);
                    break;
                case (nameof(DataLabelsPaint)):
                    ((Series<TModel, TVisual, TLabel>)_baseType).DataLabelsPaint = (LiveChartsCore.Painting.Paint?)GetValue(DataLabelsPaintProperty);
                    break;
                case (nameof(DataLabelsSize)):
                    ((Series<TModel, TVisual, TLabel>)_baseType).DataLabelsSize = (double)GetValue(DataLabelsSizeProperty);
                    break;
                case (nameof(DataLabelsRotation)):
                    ((Series<TModel, TVisual, TLabel>)_baseType).DataLabelsRotation = (double)GetValue(DataLabelsRotationProperty);
                    break;
                case (nameof(DataLabelsPadding)):
                    ((Series<TModel, TVisual, TLabel>)_baseType).DataLabelsPadding = (LiveChartsCore.Drawing.Padding)GetValue(DataLabelsPaddingProperty);
                    break;
                case (nameof(DataLabelsMaxWidth)):
                    ((Series<TModel, TVisual, TLabel>)_baseType).DataLabelsMaxWidth = (double)GetValue(DataLabelsMaxWidthProperty);
                    break;
                // Tag needs no cast, since the engine's Tag is an object like the property. A
                // change to FrameworkElement.Tag is reported under the same name and lands here
                // too, but this case reads this class's TagProperty, so it only writes this
                // class's stored Tag again.
                case (nameof(Tag)):
                    ((ChartElement)_baseType).Tag = GetValue(TagProperty);
                    break;
                // A change WPF reports for the inherited UIElement.IsVisible carries the same name
                // and would land here as well; the case still reads this class's
                // IsVisibleProperty, so it re-copies the wrapper's own value rather than WPF's
                // visibility.
                case (nameof(IsVisible)):
                    ((ChartElement)_baseType).IsVisible = (bool)GetValue(IsVisibleProperty);
                    break;
                // Only the first change of this command property attaches a handler to the engine
                // event. Later changes, including setting it to null, only change what that
                // handler finds when the event fires. The handler stays attached for the life of
                // the engine series.
                case (nameof(PointMeasuredCommand)):
                    // For example, setting the command to A, then B, then null: the first change
                    // records the name and adds one handler; the second and third find the name
                    // and break, so one handler exists, and once the value is null it returns
                    // without calling anything. _setCommands is never emptied.
                    if (_setCommands.Contains(nameof(PointMeasuredCommand))) break;
                    _setCommands.Add(nameof(PointMeasuredCommand));
                    ((Series<TModel, TVisual, TLabel>)_baseType).PointMeasured += (ChartPoint<TModel, TVisual, TLabel> point)
                        =>
                    {
                        // PointMeasured supplies a single point, and that point is passed to the
                        // command unchanged.
                        // The command is read when the event fires, so replacing it needs no
                        // resubscription, and null makes the handler do nothing. CanExecute
                        // receives the same parameter as Execute, and a false result skips the
                        // call.
                        if (PointMeasuredCommand is null || !PointMeasuredCommand.CanExecute(point)) return;
                        // Execute gets the same point instance that CanExecute approved.
                        PointMeasuredCommand.Execute(point);
                    };
                    break;
                case (nameof(PointCreatedCommand)):
                    if (_setCommands.Contains(nameof(PointCreatedCommand))) break;
                    _setCommands.Add(nameof(PointCreatedCommand));
                    ((Series<TModel, TVisual, TLabel>)_baseType).PointCreated += (ChartPoint<TModel, TVisual, TLabel> point)
                        =>
                    {
                        // CanExecute and Execute see only the newly created point, with no chart
                        // view attached, unlike the pointer commands below.
                        if (PointCreatedCommand is null || !PointCreatedCommand.CanExecute(point)) return;
                        PointCreatedCommand.Execute(point);
                    };
                    break;
                case (nameof(DataPointerDownCommand)):
                    if (_setCommands.Contains(nameof(DataPointerDownCommand))) break;
                    _setCommands.Add(nameof(DataPointerDownCommand));
                    ((Series<TModel, TVisual, TLabel>)_baseType).DataPointerDown += (Kernel.Sketches.IChartView arg0, IEnumerable<ChartPoint<TModel, TVisual, TLabel>> arg1)
                        =>
                    {
                        // ICommand takes a single parameter, so the chart view and the points are
                        // combined into one object before CanExecute and Execute see it.
                        var parameter = CommandParameters.Create(arg0, arg1);
                        // For example, when the engine raises DataPointerDown with two points,
                        // CanExecute and Execute each receive one parameter built from the view
                        // and both points.
                        if (DataPointerDownCommand is null || !DataPointerDownCommand.CanExecute(parameter)) return;
                        DataPointerDownCommand.Execute(parameter);
                    };
                    break;
                case (nameof(ChartPointPointerHoverCommand)):
                    // The hover, hover-lost and point-down commands follow the same one-time
                    // pattern, with one point instead of a sequence.
                    if (_setCommands.Contains(nameof(ChartPointPointerHoverCommand))) break;
                    _setCommands.Add(nameof(ChartPointPointerHoverCommand));
                    ((Series<TModel, TVisual, TLabel>)_baseType).ChartPointPointerHover += (Kernel.Sketches.IChartView arg0, ChartPoint<TModel, TVisual, TLabel> arg1)
                        =>
                    {
                        // CommandParameters.Create runs before the null check, so a parameter
                        // object is built on every firing even when no command is set.
                        var parameter = CommandParameters.Create(arg0, arg1);
                        if (ChartPointPointerHoverCommand is null || !ChartPointPointerHoverCommand.CanExecute(parameter)) return;
                        ChartPointPointerHoverCommand.Execute(parameter);
                    };
                    break;
                case (nameof(ChartPointPointerHoverLostCommand)):
                    if (_setCommands.Contains(nameof(ChartPointPointerHoverLostCommand))) break;
                    _setCommands.Add(nameof(ChartPointPointerHoverLostCommand));
                    ((Series<TModel, TVisual, TLabel>)_baseType).ChartPointPointerHoverLost += (Kernel.Sketches.IChartView arg0, ChartPoint<TModel, TVisual, TLabel> arg1)
                        =>
                    {
                        var parameter = CommandParameters.Create(arg0, arg1);
                        if (ChartPointPointerHoverLostCommand is null || !ChartPointPointerHoverLostCommand.CanExecute(parameter)) return;
                        ChartPointPointerHoverLostCommand.Execute(parameter);
                    };
                    break;
                case (nameof(ChartPointPointerDownCommand)):
                    if (_setCommands.Contains(nameof(ChartPointPointerDownCommand))) break;
                    _setCommands.Add(nameof(ChartPointPointerDownCommand));
                    ((Series<TModel, TVisual, TLabel>)_baseType).ChartPointPointerDown += (Kernel.Sketches.IChartView arg0, ChartPoint<TModel, TVisual, TLabel> arg1)
                        =>
                    {
                        var parameter = CommandParameters.Create(arg0, arg1);
                        if (ChartPointPointerDownCommand is null || !ChartPointPointerDownCommand.CanExecute(parameter)) return;
                        ChartPointPointerDownCommand.Execute(parameter);
                    };
                    break;
                // The handler listens to the engine's PropertyChanged, so it fires for changes the
                // engine series reports, whatever their source.
                case (nameof(PropertyChangedCommand)):
                    if (_setCommands.Contains(nameof(PropertyChangedCommand))) break;
                    _setCommands.Add(nameof(PropertyChangedCommand));
                    ((ChartElement)_baseType).PropertyChanged += (object? arg0, System.ComponentModel.PropertyChangedEventArgs arg1)
                        =>
                    {
                        // arg0 is the sender object the engine passes with PropertyChanged, and
                        // arg1 carries the changed property's name; both go into the single
                        // command parameter.
                        var parameter = CommandParameters.Create(arg0, arg1);
                        if (PropertyChangedCommand is null || !PropertyChangedCommand.CanExecute(parameter)) return;
                        PropertyChangedCommand.Execute(parameter);
                    };
                    break;
                // Dependency properties inherited from XamlSeries or the WPF base classes land
                // here and are not forwarded.
                default:
                    break;
            }
        }

        /// <summary>
        /// From here on, each member forwards straight to the engine series and uses no wrapper
        /// state.
        /// </summary>
        public void Invalidate(Chart chart) =>
            ((ChartElement)_baseType).Invalidate(chart);

        /// <summary>
        /// The wrapper adds nothing to the geometry; it is whatever the engine series builds from
        /// its own current state.
        /// </summary>
        public LiveChartsCore.Drawing.IDrawnElement GetMiniatureGeometry(ChartPoint point) =>
            ((Series<TModel, TVisual, TLabel>)_baseType).GetMiniatureGeometry(point);

        /// <summary>
        /// After this call _setCommands keeps its entries, so setting a command afterwards attaches
        /// no new handler to the engine series.
        /// </summary>
        public void SoftDeleteOrDispose(Kernel.Sketches.IChartView chart) =>
            ((Series<TModel, TVisual, TLabel>)_baseType).SoftDeleteOrDispose(chart);

        /// <summary>
        /// Forwards to the engine; the WPF element, its dependency values and its command records
        /// are left as they are.
        /// </summary>
        public void RemoveFromUI(Chart chart) =>
            ((ChartElement)_baseType).RemoveFromUI(chart);

        /// <summary>
        /// The axes are passed on in the order received, secondary before primary, matching the
        /// engine method's parameter order.
        /// </summary>
        public LiveChartsCore.Measure.SeriesBounds GetBounds(Chart chart, Kernel.Sketches.ICartesianAxis secondaryAxis, Kernel.Sketches.ICartesianAxis primaryAxis) =>
            ((CartesianSeries<TModel, TVisual, TLabel>)_baseType).GetBounds(chart, secondaryAxis, primaryAxis);

        /// <summary>
        /// The text comes wholly from the engine; the wrapper applies no formatting of its own.
        /// </summary>
        public string GetPrimaryToolTipText(ChartPoint point) =>
            ((Series<TModel, TVisual, TLabel>)_baseType).GetPrimaryToolTipText(point);

        public string GetSecondaryToolTipText(ChartPoint point) =>
            ((Series<TModel, TVisual, TLabel>)_baseType).GetSecondaryToolTipText(point);

        /// <summary>
        /// The wrapper has no property of its own for the stack group; the number comes wholly from
        /// the engine series.
        /// </summary>
        public int GetStackGroup() =>
            ((Series<TModel, TVisual, TLabel>)_baseType).GetStackGroup();

        /// <summary>
        /// The wrapper keeps no animation state; restarting happens entirely on the engine series.
        /// </summary>
        public void RestartAnimations() =>
            ((Series<TModel, TVisual, TLabel>)_baseType).RestartAnimations();

        /// <summary>
        /// The label text is whatever the engine returns for the point; the wrapper applies no
        /// formatter of its own.
        /// </summary>
        public string GetDataLabelText(ChartPoint point) =>
            ((Series<TModel, TVisual, TLabel>)_baseType).GetDataLabelText(point);

        /// <summary>
        /// The result is typed with this wrapper's own TModel, TVisual and TLabel, the same type
        /// arguments the engine series was built with.
        /// </summary>
        public ChartPoint<TModel, TVisual, TLabel> ConvertToTypedChartPoint(ChartPoint point) =>
            ((Series<TModel, TVisual, TLabel>)_baseType).ConvertToTypedChartPoint(point);

        public void RemoveOldPaints(Kernel.Sketches.IChartView chart) =>
            ((ChartElement)_baseType).RemoveOldPaints(chart);

        /// <summary>
        /// Implemented explicitly, so it is reachable only through ISeries.
        /// </summary>
        IEnumerable<ChartPoint> ISeries.Fetch(Chart chart) =>
            ((ISeries)_baseType).Fetch(chart);

        /// <summary>
        /// The wrapper adds no filtering of its own, so the hit points are exactly what the engine
        /// series reports for the given position, strategy and target.
        /// </summary>
        IEnumerable<ChartPoint> ISeries.FindHitPoints(Chart chart, LiveChartsCore.Drawing.LvcPoint pointerPosition, LiveChartsCore.Measure.FindingStrategy strategy, LiveChartsCore.Measure.FindPointFor findPointFor) =>
            ((ISeries)_baseType).FindHitPoints(chart, pointerPosition, strategy, findPointFor);

        /// <summary>
        /// Pointer enter and leave are handled entirely by the engine; the wrapper adds no WPF-side
        /// reaction.
        /// </summary>
        void ISeries.OnPointerEnter(ChartPoint point) =>
            ((ISeries)_baseType).OnPointerEnter(point);

        void ISeries.OnPointerLeft(ChartPoint point) =>
            ((ISeries)_baseType).OnPointerLeft(point);

        /// <summary>
        /// The points and the pointer position are passed on unchanged; any DataPointerDown
        /// handlers or command handler sit on the engine, not on the wrapper.
        /// </summary>
        void ISeries.OnDataPointerDown(Kernel.Sketches.IChartView chart, IEnumerable<ChartPoint> points, LiveChartsCore.Drawing.LvcPoint pointer) =>
            ((ISeries)_baseType).OnDataPointerDown(chart, points, pointer);
    }
}
