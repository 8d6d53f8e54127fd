/*
 * Exposes a polar line series to WPF XAML by wrapping one PolarLineSeries instance and mirroring
 * its settings as dependency properties. Each public setter writes a dependency property. WPF then
 * calls OnPropertyChanged, which passes the property name to MapChangeToBaseType, and that switch
 * copies the new value onto the wrapped series, so the getters read back from the wrapped series
 * rather than from the dependency property. Command properties are the exception: their getters
 * read the dependency property, and the first change of each one hooks a relay handler onto the
 * matching event of the wrapped series. Dependency property defaults come from a static template
 * series of the same closed generic type, and the events and chart-facing methods forward straight
 * to the wrapped series.
 */
using System;
using System.Linq;
using LiveChartsCore.Drawing;
using System.Windows.Input;
using System.Diagnostics.CodeAnalysis;
using LiveChartsCore.Kernel.Events;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using LiveChartsCore.Painting;
using LiveChartsCore.Measure;
using LiveChartsCore;
using LiveChartsCore.Kernel;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.VisualStates;
using LiveChartsCore.Generators;
using System.Collections;
using LiveChartsCore.Kernel.Providers;
using LiveChartsCore.Kernel.Sketches;
using System.ComponentModel;
using LiveChartsCore.SkiaSharpView.Painting;
using LiveChartsCore.SkiaSharpView.TypeConverters;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.SkiaSharpView.WPF;
namespace LiveChartsCore.SkiaSharpView.WPF
{
    /// <summary>
    /// A wpf polar line series.
    /// </summary>
    [XamlClass(typeof(PolarLineSeries<,,>), TVisual = typeof(CircleGeometry))]
    public class XamlPolarLineSeries<TModel, TVisual, TLabel> : XamlSeries, IPolarLineSeries, IInternalSeries, IXamlWrapper<PolarLineSeries<TModel, TVisual, TLabel>>
        where TVisual : BoundedDrawnGeometry, new()
        where TLabel : BaseLabelGeometry, new()
    {
        /// <summary>
        /// The one wrapped series that all forwarded members, event subscriptions and mapped values
        /// reach. It is created with the wrapper and, being readonly, never replaced, so a relay
        /// handler attached to one of its events stays on the same instance.
        /// </summary>
        private readonly PolarLineSeries<TModel, TVisual, TLabel> _baseType = new();

        /// <summary>
        /// Initializes a new instance of the <see cref="XamlPolarLineSeries{TModel, TVisual, TLabel}"/> class.
        /// </summary>
        public XamlPolarLineSeries() : base()
        {
        }

        /// <inheritdoc cref="IChartElement.ChartElementSource"/>
        LiveChartsCore.Kernel.ChartElement LiveChartsCore.Kernel.IChartElement.ChartElementSource => ((IChartElement)_baseType).ChartElementSource;

        /// <inheritdoc cref="ISeries.Values"/>
        System.Collections.IEnumerable LiveChartsCore.ISeries.Values { get => ((ISeries)_baseType).Values; set => ((ISeries)_baseType).Values = value; }
                
        /// <inheritdoc cref="ISeries.SeriesId"/>
        int LiveChartsCore.ISeries.SeriesId { get => ((ISeries)_baseType).SeriesId; set => ((ISeries)_baseType).SeriesId = value; }

        /// <inheritdoc cref="ISeries.RequiresFindClosestOnPointerDown"/>
        bool LiveChartsCore.ISeries.RequiresFindClosestOnPointerDown => ((ISeries)_baseType).RequiresFindClosestOnPointerDown;

        /// <inheritdoc cref="ISeries.DataLabelsFormatter"/>
        System.Func<LiveChartsCore.Kernel.ChartPoint, string> LiveChartsCore.ISeries.DataLabelsFormatter { get => ((ISeries)_baseType).DataLabelsFormatter; set => ((ISeries)_baseType).DataLabelsFormatter = value; }
        
        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.Stroke"/>
        [TypeConverter(typeof(HexToPaintTypeConverter))]
        public LiveChartsCore.Painting.Paint? Stroke
        {
            // Reads the wrapped series, not StrokeProperty. The two agree only because each change
            // of StrokeProperty is copied across by the Stroke case of MapChangeToBaseType.
            get => _baseType.Stroke;
            // SetValue raises OnPropertyChanged synchronously when the effective value changes, so
            // the paint reaches the wrapped series before this setter returns. Assigning the value
            // already held raises no change, and nothing is copied again.
            set => SetValue(StrokeProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.Fill"/>
        [TypeConverter(typeof(HexToPaintTypeConverter))]
        public LiveChartsCore.Painting.Paint? Fill
        {
            // The type converter attribute is what the XAML parser applies when the fill is
            // written as attribute text, turning that text into the Paint stored in FillProperty.
            get => _baseType.Fill;
            // Same path as Stroke: FillProperty changes, OnPropertyChanged runs, then the Fill
            // case assigns the wrapped series.
            set => SetValue(FillProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.GeometrySize"/>
        public double GeometrySize
        {
            // GeometrySizeProperty is registered as double, which is why the switch can unbox it
            // with a plain (double) cast. WPF rejects a boxed value of another type in SetValue,
            // so code calling SetValue directly must pass a double, for example 10.0 rather than
            // 10.
            get => _baseType.GeometrySize;
            set => SetValue(GeometrySizeProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.ScalesAngleAt"/>
        public int ScalesAngleAt
        {
            // Read from the wrapped series. The int in ScalesAngleAtProperty reaches it only
            // through the ScalesAngleAt case of the switch.
            get => _baseType.ScalesAngleAt;
            set => SetValue(ScalesAngleAtProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.ScalesRadiusAt"/>
        public int ScalesRadiusAt
        {
            get => _baseType.ScalesRadiusAt;
            // Mapped exactly like ScalesAngleAt, but through its own dependency property and case,
            // so the angle and radius scale indexes can differ.
            set => SetValue(ScalesRadiusAtProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.LineSmoothness"/>
        public double LineSmoothness
        {
            // If this is never set, no change is raised and no mapping runs, so the wrapped series
            // keeps its own initial smoothness. The dependency property default is copied from the
            // template series and normally shows the same number.
            get => _baseType.LineSmoothness;
            set => SetValue(LineSmoothnessProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.EnableNullSplitting"/>
        public bool EnableNullSplitting
        {
            // The switch unboxes with (bool). This works because EnableNullSplittingProperty is
            // registered as typeof(bool) and takes its default from the template series' bool.
            get => _baseType.EnableNullSplitting;
            set => SetValue(EnableNullSplittingProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.GeometryFill"/>
        [TypeConverter(typeof(HexToPaintTypeConverter))]
        public LiveChartsCore.Painting.Paint? GeometryFill
        {
            // Separate from Fill. This paint and GeometryStroke are assigned to their own
            // properties of the wrapped series, each by its own case.
            get => _baseType.GeometryFill;
            set => SetValue(GeometryFillProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.GeometryStroke"/>
        [TypeConverter(typeof(HexToPaintTypeConverter))]
        public LiveChartsCore.Painting.Paint? GeometryStroke
        {
            get => _baseType.GeometryStroke;
            set => SetValue(GeometryStrokeProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.IsClosed"/>
        public bool IsClosed
        {
            get => _baseType.IsClosed;
            set => SetValue(IsClosedProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.DataLabelsPosition"/>
        public LiveChartsCore.Measure.PolarLabelsPosition DataLabelsPosition
        {
            // The enum value is stored boxed in DataLabelsPositionProperty and unboxed with an
            // enum cast when it is copied across.
            get => _baseType.DataLabelsPosition;
            set => SetValue(DataLabelsPositionProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.AngleToolTipLabelFormatter"/>
        public System.Func<LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel>, string>? AngleToolTipLabelFormatter
        {
            // The formatter takes the typed ChartPoint<TModel, TVisual, TLabel>. Its dependency
            // property is registered with that same delegate type, and the switch casts back to it
            // before assigning.
            get => _baseType.AngleToolTipLabelFormatter;
            set => SetValue(AngleToolTipLabelFormatterProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.RadiusToolTipLabelFormatter"/>
        public System.Func<LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel>, string>? RadiusToolTipLabelFormatter
        {
            get => _baseType.RadiusToolTipLabelFormatter;
            set => SetValue(RadiusToolTipLabelFormatterProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.SeriesProperties"/>
        public LiveChartsCore.Kernel.SeriesProperties SeriesProperties
        {
            // Besides this public path, the explicit IInternalSeries.SeriesProperties setter
            // writes straight to the wrapped series without touching SeriesPropertiesProperty.
            // This getter reads the wrapped series, so it shows either write.
            get => _baseType.SeriesProperties;
            set => SetValue(SeriesPropertiesProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.Name"/>
        public string SeriesName
        {
            // Exposed as SeriesName but backed by the wrapped series' Name. The getter reads Name
            // directly.
            get => _baseType.Name;
            set => SetValue(SeriesNameProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.Values"/>
        [TypeConverter(typeof(ValuesTypeConverter))]
        public object? Values
        {
            // Reads back from the wrapped series rather than from ValuesProperty. It shows what
            // ValuesMap left there, and also anything written through the explicit ISeries.Values
            // setter, which skips the dependency property.
            get => _baseType.Values;
            // ValuesTypeConverter lets XAML attribute text reach this object-typed property. The
            // resulting object is then handed to ValuesMap by the Values case of the switch.
            set => SetValue(ValuesProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.Pivot"/>
        public double Pivot
        {
            get => _baseType.Pivot;
            set => SetValue(PivotProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.Mapping"/>
        public System.Func<TModel, int, LiveChartsCore.Kernel.Coordinate>? Mapping
        {
            // A delegate from a model and its index to a Coordinate. It is stored in
            // MappingProperty and assigned to the wrapped series as it is, null included.
            get => _baseType.Mapping;
            set => SetValue(MappingProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.GeometrySvg"/>
        public string? GeometrySvg
        {
            // Null is a valid value. The switch casts with (string?), so a cleared SVG reaches the
            // wrapped series as null.
            get => _baseType.GeometrySvg;
            set => SetValue(GeometrySvgProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.ZIndex"/>
        public int ZIndex
        {
            get => _baseType.ZIndex;
            set => SetValue(ZIndexProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.DataLabelsFormatter"/>
        public System.Func<LiveChartsCore.Kernel.ChartPoint, string>? DataLabelsFormatter
        {
            // The wrapped series holds a formatter typed on ChartPoint<TModel, TVisual, TLabel>,
            // while this property exposes one on plain ChartPoint. Casting through object turns
            // the conversion between the two delegate types into a runtime check, and a null
            // formatter stays null.
            get => (System.Func<LiveChartsCore.Kernel.ChartPoint, string>?)(object?)_baseType.DataLabelsFormatter;
            // DataLabelsFormatterProperty is registered with the untyped delegate type. The switch
            // casts the stored value to the typed delegate before assigning it.
            set => SetValue(DataLabelsFormatterProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.IsHoverable"/>
        public bool IsHoverable
        {
            get => _baseType.IsHoverable;
            set => SetValue(IsHoverableProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.IsVisibleAtLegend"/>
        public bool IsVisibleAtLegend
        {
            get => _baseType.IsVisibleAtLegend;
            set => SetValue(IsVisibleAtLegendProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.DataPadding"/>
        [TypeConverter(typeof(PointTypeConverter))]
        public LiveChartsCore.Drawing.LvcPoint DataPadding
        {
            // PointTypeConverter turns XAML attribute text into the LvcPoint stored in
            // DataPaddingProperty. The switch then unboxes it for the wrapped series.
            get => _baseType.DataPadding;
            set => SetValue(DataPaddingProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.AnimationsSpeed"/>
        public System.TimeSpan? AnimationsSpeed
        {
            // Nullable. AnimationsSpeedProperty is registered as TimeSpan?, so null can be set,
            // and the (System.TimeSpan?) cast in the switch passes it through.
            get => _baseType.AnimationsSpeed;
            set => SetValue(AnimationsSpeedProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.EasingFunction"/>
        public System.Func<float, float>? EasingFunction
        {
            // Takes and returns a float. Like the other delegate properties, it is stored in the
            // dependency property and passed on unchanged, null allowed.
            get => _baseType.EasingFunction;
            set => SetValue(EasingFunctionProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.MiniatureShapeSize"/>
        public double MiniatureShapeSize
        {
            get => _baseType.MiniatureShapeSize;
            set => SetValue(MiniatureShapeSizeProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.MiniatureStrokeThickness"/>
        public double MiniatureStrokeThickness
        {
            get => _baseType.MiniatureStrokeThickness;
            set => SetValue(MiniatureStrokeThicknessProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.ShowDataLabels"/>
        public bool ShowDataLabels
        {
            get => _baseType.ShowDataLabels;
            set => SetValue(ShowDataLabelsProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.DataLabelsPaint"/>
        [TypeConverter(typeof(HexToPaintTypeConverter))]
        public LiveChartsCore.Painting.Paint? DataLabelsPaint
        {
            get => _baseType.DataLabelsPaint;
            set => SetValue(DataLabelsPaintProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.DataLabelsSize"/>
        public double DataLabelsSize
        {
            get => _baseType.DataLabelsSize;
            set => SetValue(DataLabelsSizeProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.DataLabelsRotation"/>
        public double DataLabelsRotation
        {
            get => _baseType.DataLabelsRotation;
            set => SetValue(DataLabelsRotationProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.DataLabelsPadding"/>
        [TypeConverter(typeof(PaddingTypeConverter))]
        public LiveChartsCore.Drawing.Padding DataLabelsPadding
        {
            // PaddingTypeConverter builds the Padding from XAML attribute text before it lands in
            // DataLabelsPaddingProperty.
            get => _baseType.DataLabelsPadding;
            set => SetValue(DataLabelsPaddingProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.DataLabelsMaxWidth"/>
        public double DataLabelsMaxWidth
        {
            get => _baseType.DataLabelsMaxWidth;
            set => SetValue(DataLabelsMaxWidthProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.Tag"/>
        public object? Tag
        {
            // Tag is registered as object, so the switch assigns GetValue(TagProperty) without any
            // cast.
            get => _baseType.Tag;
            set => SetValue(TagProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.IsVisible"/>
        public bool IsVisible
        {
            get => _baseType.IsVisible;
            set => SetValue(IsVisibleProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.PointMeasured"/>
        public event System.Action<LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel>>? PointMeasured
        {
            // Handlers go straight onto the wrapped series' own event and run whenever that series
            // raises it. No dependency property or mapping is involved, and removing a handler
            // goes to the same event.
            add => _baseType.PointMeasured += value;
            remove => _baseType.PointMeasured -= value;
        }

        /// <summary>
        /// Gets or sets the command executed when a point is measured.
        /// </summary>
        public ICommand? PointMeasuredCommand
        {
            // Unlike the value properties, command getters read the dependency property itself,
            // since the wrapped series holds no command to read back. An unset command comes back
            // as null through the cast.
            get => (ICommand)GetValue(PointMeasuredCommandProperty);
            // The first change of this property hits the PointMeasuredCommand case, which hooks
            // one relay handler onto PointMeasured. Later assignments only change what that
            // handler reads.
            set => SetValue(PointMeasuredCommandProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.PointCreated"/>
        public event System.Action<LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel>>? PointCreated
        {
            add => _baseType.PointCreated += value;
            remove => _baseType.PointCreated -= value;
        }

        /// <summary>
        /// Gets or sets the command executed when a point is created.
        /// </summary>
        public ICommand? PointCreatedCommand
        {
            // Same pattern as PointMeasuredCommand: the relay is attached on the first change and
            // then reads this property each time PointCreated fires.
            get => (ICommand)GetValue(PointCreatedCommandProperty);
            set => SetValue(PointCreatedCommandProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.DataPointerDown"/>
        public event ChartPointsHandler<TModel, TVisual, TLabel>? DataPointerDown
        {
            // Handlers receive the chart view and the collection of points under the pointer in
            // the ChartPointsHandler shape, unlike the single-point handlers below.
            add => _baseType.DataPointerDown += value;
            remove => _baseType.DataPointerDown -= value;
        }

        /// <summary>
        /// Gets or sets the command executed when the pointer goes down on the data.
        /// </summary>
        public ICommand? DataPointerDownCommand
        {
            // The command does not get the raw handler arguments. The relay first wraps the view
            // and points with CommandParameters.Create.
            get => (ICommand)GetValue(DataPointerDownCommandProperty);
            set => SetValue(DataPointerDownCommandProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.ChartPointPointerHover"/>
        public event ChartPointHandler<TModel, TVisual, TLabel>? ChartPointPointerHover
        {
            add => _baseType.ChartPointPointerHover += value;
            remove => _baseType.ChartPointPointerHover -= value;
        }

        /// <summary>
        /// Gets or sets the command executed when the pointer hovers a point.
        /// </summary>
        public ICommand? ChartPointPointerHoverCommand
        {
            // Executed with CommandParameters built from the chart view and the hovered point, and
            // only if CanExecute accepts that object.
            get => (ICommand)GetValue(ChartPointPointerHoverCommandProperty);
            set => SetValue(ChartPointPointerHoverCommandProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.ChartPointPointerHoverLost"/>
        public event ChartPointHandler<TModel, TVisual, TLabel>? ChartPointPointerHoverLost
        {
            add => _baseType.ChartPointPointerHoverLost += value;
            remove => _baseType.ChartPointPointerHoverLost -= value;
        }

        /// <summary>
        /// Gets or sets the command executed when the pointer leaves a hovered point.
        /// </summary>
        public ICommand? ChartPointPointerHoverLostCommand
        {
            // Built the same way as the hover command, but fed by ChartPointPointerHoverLost on
            // the wrapped series.
            get => (ICommand)GetValue(ChartPointPointerHoverLostCommandProperty);
            set => SetValue(ChartPointPointerHoverLostCommandProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.ChartPointPointerDown"/>
        public event ChartPointHandler<TModel, TVisual, TLabel>? ChartPointPointerDown
        {
            add => _baseType.ChartPointPointerDown += value;
            remove => _baseType.ChartPointPointerDown -= value;
        }

        /// <summary>
        /// Gets or sets the command executed when the pointer goes down on a point.
        /// </summary>
        public ICommand? ChartPointPointerDownCommand
        {
            // Fed by ChartPointPointerDown, which carries a single point, whereas
            // DataPointerDownCommand gets the whole set of points.
            get => (ICommand)GetValue(ChartPointPointerDownCommandProperty);
            set => SetValue(ChartPointPointerDownCommandProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.PropertyChanged"/>
        public event PropertyChangedEventHandler? PropertyChanged
        {
            // This is the wrapped series' own change notification, not the WPF dependency property
            // change handled in OnPropertyChanged. Subscribers get whatever the wrapped series
            // raises.
            add => _baseType.PropertyChanged += value;
            remove => _baseType.PropertyChanged -= value;
        }

        /// <summary>
        /// Gets or sets the command executed when a property of the series changes.
        /// </summary>
        public ICommand? PropertyChangedCommand
        {
            // The relay for this command passes CommandParameters built from the sender and the
            // PropertyChangedEventArgs of the wrapped series.
            get => (ICommand)GetValue(PropertyChangedCommandProperty);
            set => SetValue(PropertyChangedCommandProperty, value);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.Invalidate(Chart)"/>
        public void Invalidate(Chart chart)
        {
            // The chart-facing methods from here on forward to the wrapped series with the same
            // arguments and add nothing in the wrapper.
            _baseType.Invalidate(chart);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.GetBounds(Chart, IPolarAxis, IPolarAxis)"/>
        public LiveChartsCore.Measure.SeriesBounds GetBounds(Chart chart, IPolarAxis angleAxis, IPolarAxis radiusAxis)
        {
            // Bounds come entirely from the wrapped series, using the angle and radius axes passed
            // by the caller.
            return _baseType.GetBounds(chart, angleAxis, radiusAxis);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.GetMiniatureGeometry(ChartPoint)"/>
        public LiveChartsCore.Drawing.IDrawnElement GetMiniatureGeometry(ChartPoint point)
        {
            // The legend miniature is built by the wrapped series from the given point.
            return _baseType.GetMiniatureGeometry(point);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.GetPrimaryToolTipText(ChartPoint)"/>
        public string GetPrimaryToolTipText(ChartPoint point)
        {
            // Tooltip text comes from the wrapped series. The angle and radius formatters set
            // through this wrapper only affect it after they have been mapped across.
            return _baseType.GetPrimaryToolTipText(point);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.GetSecondaryToolTipText(ChartPoint)"/>
        public string GetSecondaryToolTipText(ChartPoint point)
        {
            return _baseType.GetSecondaryToolTipText(point);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.SoftDeleteOrDispose(IChartView)"/>
        public void SoftDeleteOrDispose(IChartView chart)
        {
            // Removal is delegated as a whole. Nothing in the wrapper is cleared, so _setCommands
            // and the relay handlers stay attached to the wrapped series.
            _baseType.SoftDeleteOrDispose(chart);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.GetStackGroup()"/>
        public int GetStackGroup()
        {
            return _baseType.GetStackGroup();
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.RestartAnimations()"/>
        public void RestartAnimations()
        {
            _baseType.RestartAnimations();
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.GetDataLabelText(ChartPoint)"/>
        public string GetDataLabelText(ChartPoint point)
        {
            // Label text is produced by the wrapped series, which holds the formatter copied in
            // from DataLabelsFormatterProperty.
            return _baseType.GetDataLabelText(point);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.RemoveFromUI(Chart)"/>
        public void RemoveFromUI(Chart chart)
        {
            _baseType.RemoveFromUI(chart);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.ConvertToTypedChartPoint(ChartPoint)"/>
        public LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel> ConvertToTypedChartPoint(ChartPoint point)
        {
            // Converts a general ChartPoint into the typed ChartPoint<TModel, TVisual, TLabel>
            // using the wrapped series' own logic.
            return _baseType.ConvertToTypedChartPoint(point);
        }

        /// <inheritdoc cref="PolarLineSeries{TModel, TVisual, TLabel}.RemoveOldPaints(IChartView)"/>
        public void RemoveOldPaints(IChartView chart)
        {
            // Paint cleanup on the chart view is done by the wrapped series, which owns the paints
            // assigned through the mapping.
            _baseType.RemoveOldPaints(chart);
        }

        /// <inheritdoc cref="ISeries.Fetch(Chart)"/>
        System.Collections.Generic.IEnumerable<LiveChartsCore.Kernel.ChartPoint> LiveChartsCore.ISeries.Fetch(Chart chart)
        {
            // The interface cast calls the wrapped series' ISeries implementation whether that
            // member is explicit or public on PolarLineSeries.
            return ((ISeries)_baseType).Fetch(chart);
        }

        /// <inheritdoc cref="ISeries.FindHitPoints(Chart, LvcPoint, FindingStrategy, FindPointFor)"/>
        IEnumerable<ChartPoint> ISeries.FindHitPoints(Chart chart, LvcPoint pointerPosition, FindingStrategy strategy, FindPointFor findPointFor)
        {
            // Hit testing is done wholly by the wrapped series. The pointer position, strategy and
            // purpose are passed through unchanged.
            return ((ISeries)_baseType).FindHitPoints(chart, pointerPosition, strategy, findPointFor);
        }

        /// <inheritdoc cref="ISeries.OnPointerEnter(ChartPoint)"/>
        void LiveChartsCore.ISeries.OnPointerEnter(LiveChartsCore.Kernel.ChartPoint point)
        {
            ((ISeries)_baseType).OnPointerEnter(point);
        }

        /// <inheritdoc cref="ISeries.OnPointerLeft(ChartPoint)"/>
        void LiveChartsCore.ISeries.OnPointerLeft(LiveChartsCore.Kernel.ChartPoint point)
        {
            ((ISeries)_baseType).OnPointerLeft(point);
        }

        /// <inheritdoc cref="ISeries.OnDataPointerDown(IChartView, IEnumerable{ChartPoint}, LvcPoint)"/>
        void LiveChartsCore.ISeries.OnDataPointerDown(LiveChartsCore.Kernel.Sketches.IChartView chart, IEnumerable<LiveChartsCore.Kernel.ChartPoint> points, LvcPoint pointer)
        {
            ((ISeries)_baseType).OnDataPointerDown(chart, points, pointer);
        }

        /// <inheritdoc cref="XamlSeries.WrappedSeries"/>
        protected override LiveChartsCore.ISeries WrappedSeries => _baseType;

        /// <inheritdoc cref="IInternalSeries.SeriesProperties"/>
        LiveChartsCore.Kernel.SeriesProperties LiveChartsCore.IInternalSeries.SeriesProperties { get => ((IInternalSeries)_baseType).SeriesProperties; set => ((IInternalSeries)_baseType).SeriesProperties = value; }

        /// <inheritdoc cref="IXamlWrapper{T}.WrappedObject"/>
        PolarLineSeries<TModel, TVisual, TLabel> IXamlWrapper<PolarLineSeries<TModel, TVisual, TLabel>>.WrappedObject => _baseType;

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.DataFactory"/>
        public DataFactory<TModel> DataFactory => ((Series<TModel, TVisual, TLabel>)_baseType).DataFactory;

        /// <inheritdoc cref="Series{TModel, TVisual, TLabel}.VisualStates"/>
        public VisualStatesDictionary VisualStates => ((Series<TModel, TVisual, TLabel>)_baseType).VisualStates;

        /// <summary>
        /// Runs for every dependency property change on this object, including properties the
        /// switch does not list. The base handler runs first, then the new value is copied to the
        /// wrapped series by property name.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            // Keeps the inherited handling of the change in place before the wrapped series is
            // touched.
            base.OnPropertyChanged(args);
            // The registered name of the changed property selects the switch case. That is why
            // each property here is registered with nameof of its wrapper property; a name with no
            // matching case is ignored.
            MapChangeToBaseType(args.Property.Name);
        }

        /// <summary>
        /// Names of command properties whose relay handler is already attached to the wrapped
        /// series. It is checked and filled in MapChangeToBaseType, so each event gets at most one
        /// relay per wrapper, however often the command is reassigned.
        /// </summary>
        private HashSet<string> _setCommands = new();

        /// <summary>
        /// Copies one dependency property's current value to the wrapped series, or, for a command
        /// property, attaches its relay once. It calls GetValue again rather than reading the
        /// change arguments, so it always copies the current effective value. When called without
        /// an argument, CallerMemberName supplies the caller's member name.
        /// </summary>
        private void MapChangeToBaseType([CallerMemberName] string? propertyName = null)
        {
            // Case labels are the wrapper's property names. For example, a change of
            // GeometrySizeProperty arrives as "GeometrySize", matches nameof(GeometrySize), and
            // its value is unboxed with (double) and assigned to the wrapped series' GeometrySize.
            switch (propertyName)
            {
                case nameof(Stroke):
                    // The cast allows null, so clearing Stroke in XAML passes null on to the
                    // wrapped series as well.
                    _baseType.Stroke = (LiveChartsCore.Painting.Paint?)GetValue(StrokeProperty); 
                    break;

                case nameof(Fill):
                    _baseType.Fill = (LiveChartsCore.Painting.Paint?)GetValue(FillProperty); 
                    break;

                case nameof(GeometrySize):
                    // Unboxing must be exact. The (double) cast works only because
                    // GeometrySizeProperty is registered as typeof(double), and the same pairing
                    // of registered type and cast holds for each value-type case below.
                    _baseType.GeometrySize = (double)GetValue(GeometrySizeProperty); 
                    break;

                case nameof(ScalesAngleAt):
                    _baseType.ScalesAngleAt = (int)GetValue(ScalesAngleAtProperty); 
                    break;

                case nameof(ScalesRadiusAt):
                    _baseType.ScalesRadiusAt = (int)GetValue(ScalesRadiusAtProperty); 
                    break;

                case nameof(LineSmoothness):
                    _baseType.LineSmoothness = (double)GetValue(LineSmoothnessProperty); 
                    break;

                case nameof(EnableNullSplitting):
                    _baseType.EnableNullSplitting = (bool)GetValue(EnableNullSplittingProperty); 
                    break;

                case nameof(GeometryFill):
                    _baseType.GeometryFill = (LiveChartsCore.Painting.Paint?)GetValue(GeometryFillProperty); 
                    break;

                case nameof(GeometryStroke):
                    _baseType.GeometryStroke = (LiveChartsCore.Painting.Paint?)GetValue(GeometryStrokeProperty); 
                    break;

                case nameof(IsClosed):
                    _baseType.IsClosed = (bool)GetValue(IsClosedProperty); 
                    break;

                case nameof(DataLabelsPosition):
                    _baseType.DataLabelsPosition = (LiveChartsCore.Measure.PolarLabelsPosition)GetValue(DataLabelsPositionProperty); 
                    break;

                case nameof(AngleToolTipLabelFormatter):
                    // The dependency property already holds the typed delegate, so this cast only
                    // restores the static type before assigning.
                    _baseType.AngleToolTipLabelFormatter = (System.Func<LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel>, string>?)GetValue(AngleToolTipLabelFormatterProperty); 
                    break;

                case nameof(RadiusToolTipLabelFormatter):
                    _baseType.RadiusToolTipLabelFormatter = (System.Func<LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel>, string>?)GetValue(RadiusToolTipLabelFormatterProperty); 
                    break;

                case nameof(SeriesProperties):
                    _baseType.SeriesProperties = (LiveChartsCore.Kernel.SeriesProperties)GetValue(SeriesPropertiesProperty);
                    break;
                case nameof(SeriesName):
                    // The target differs from the case label: SeriesName on the wrapper, Name on
                    // the wrapped series.
                    _baseType.Name = (string?)GetValue(SeriesNameProperty); 
                    break;

                case nameof(Values):
                    // Values is the one plain property not assigned here. The raw object, possibly
                    // produced by ValuesTypeConverter, goes to ValuesMap instead.
                    ValuesMap(GetValue(ValuesProperty));
                    break;

                case nameof(Pivot):
                    _baseType.Pivot = (double)GetValue(PivotProperty); 
                    break;

                case nameof(Mapping):
                    _baseType.Mapping = (System.Func<TModel, int, LiveChartsCore.Kernel.Coordinate>?)GetValue(MappingProperty); 
                    break;

                case nameof(GeometrySvg):
                    _baseType.GeometrySvg = (string?)GetValue(GeometrySvgProperty); 
                    break;

                case nameof(ZIndex):
                    _baseType.ZIndex = (int)GetValue(ZIndexProperty); 
                    break;

                case nameof(DataLabelsFormatter):
                    // Casts to the typed delegate the wrapped series expects, the reverse of the
                    // conversion in the DataLabelsFormatter getter.
                    _baseType.DataLabelsFormatter = (System.Func<LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel>, string>?)GetValue(DataLabelsFormatterProperty); 
                    break;

                case nameof(IsHoverable):
                    _baseType.IsHoverable = (bool)GetValue(IsHoverableProperty); 
                    break;

                case nameof(IsVisibleAtLegend):
                    _baseType.IsVisibleAtLegend = (bool)GetValue(IsVisibleAtLegendProperty); 
                    break;

                case nameof(DataPadding):
                    _baseType.DataPadding = (LiveChartsCore.Drawing.LvcPoint)GetValue(DataPaddingProperty); 
                    break;

                case nameof(AnimationsSpeed):
                    // The nullable cast keeps a null speed as null instead of failing to unbox.
                    _baseType.AnimationsSpeed = (System.TimeSpan?)GetValue(AnimationsSpeedProperty); 
                    break;

                case nameof(EasingFunction):
                    _baseType.EasingFunction = (System.Func<float, float>?)GetValue(EasingFunctionProperty); 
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
                    _baseType.DataLabelsPaint = (LiveChartsCore.Painting.Paint?)GetValue(DataLabelsPaintProperty); 
                    break;

                case nameof(DataLabelsSize):
                    _baseType.DataLabelsSize = (double)GetValue(DataLabelsSizeProperty); 
                    break;

                case nameof(DataLabelsRotation):
                    _baseType.DataLabelsRotation = (double)GetValue(DataLabelsRotationProperty); 
                    break;

                case nameof(DataLabelsPadding):
                    _baseType.DataLabelsPadding = (LiveChartsCore.Drawing.Padding)GetValue(DataLabelsPaddingProperty); 
                    break;

                case nameof(DataLabelsMaxWidth):
                    _baseType.DataLabelsMaxWidth = (double)GetValue(DataLabelsMaxWidthProperty); 
                    break;

                case nameof(Tag):
                    // No cast is needed: TagProperty is object-typed and the wrapped series' Tag
                    // takes an object.
                    _baseType.Tag = GetValue(TagProperty); 
                    break;

                case nameof(IsVisible):
                    _baseType.IsVisible = (bool)GetValue(IsVisibleProperty); 
                    break;
                // Command cases copy no value. They attach a relay handler to the wrapped series'
                // event the first time the command property changes.
                case nameof(PointMeasuredCommand):
                    // A later change of the same command property stops here, so reassigning the
                    // command never stacks a second relay on the event.
                    if (_setCommands.Contains(nameof(PointMeasuredCommand))) break;
                    _setCommands.Add(nameof(PointMeasuredCommand));
                    // The relay reads PointMeasuredCommand when the event fires, not when it is
                    // attached, so later assignments take effect without resubscribing.
                    _baseType.PointMeasured += (data) => { 
                        // A null command, or one whose CanExecute refuses the point, skips
                        // execution. The point itself is the command parameter, with no
                        // CommandParameters wrapper.
                        if (PointMeasuredCommand is null || !PointMeasuredCommand.CanExecute(data)) return;
                        PointMeasuredCommand.Execute(data);
                    };
                    break;

                case nameof(PointCreatedCommand):
                    if (_setCommands.Contains(nameof(PointCreatedCommand))) break;
                    _setCommands.Add(nameof(PointCreatedCommand));
                    // PointCreated uses the same once-only relay and passes the created point
                    // straight to the command.
                    _baseType.PointCreated += (data) => { 
                        if (PointCreatedCommand is null || !PointCreatedCommand.CanExecute(data)) return;
                        PointCreatedCommand.Execute(data);
                    };
                    break;

                case nameof(DataPointerDownCommand):
                    if (_setCommands.Contains(nameof(DataPointerDownCommand))) break;
                    _setCommands.Add(nameof(DataPointerDownCommand));
                    // The relay bundles the chart view and the points with
                    // CommandParameters.Create, so CanExecute and Execute both receive that one
                    // object.
                    _baseType.DataPointerDown += (cView, points) => { 
                        var data = CommandParameters.Create(cView, points);
                        if (DataPointerDownCommand is null || !DataPointerDownCommand.CanExecute(data)) return;
                        DataPointerDownCommand.Execute(data);
                    };
                    break;

                case nameof(ChartPointPointerHoverCommand):
                    if (_setCommands.Contains(nameof(ChartPointPointerHoverCommand))) break;
                    _setCommands.Add(nameof(ChartPointPointerHoverCommand));
                    // Hover relays bundle the view with the single hovered point. Setting the
                    // command to null later leaves the relay attached, but it returns early.
                    _baseType.ChartPointPointerHover += (cView, point) => { 
                        var data = CommandParameters.Create(cView, point);
                        if (ChartPointPointerHoverCommand is null || !ChartPointPointerHoverCommand.CanExecute(data)) return;
                        ChartPointPointerHoverCommand.Execute(data);
                    };
                    break;

                case nameof(ChartPointPointerHoverLostCommand):
                    if (_setCommands.Contains(nameof(ChartPointPointerHoverLostCommand))) break;
                    _setCommands.Add(nameof(ChartPointPointerHoverLostCommand));
                    // Same relay shape as hover, attached to ChartPointPointerHoverLost and
                    // guarded by its own entry in _setCommands.
                    _baseType.ChartPointPointerHoverLost += (cView, point) => { 
                        var data = CommandParameters.Create(cView, point);
                        if (ChartPointPointerHoverLostCommand is null || !ChartPointPointerHoverLostCommand.CanExecute(data)) return;
                        ChartPointPointerHoverLostCommand.Execute(data);
                    };
                    break;

                case nameof(ChartPointPointerDownCommand):
                    if (_setCommands.Contains(nameof(ChartPointPointerDownCommand))) break;
                    _setCommands.Add(nameof(ChartPointPointerDownCommand));
                    // Pointer-down on one point gets its own relay, separate from the
                    // DataPointerDown relay above.
                    _baseType.ChartPointPointerDown += (cView, point) => { 
                        var data = CommandParameters.Create(cView, point);
                        if (ChartPointPointerDownCommand is null || !ChartPointPointerDownCommand.CanExecute(data)) return;
                        ChartPointPointerDownCommand.Execute(data);
                    };
                    break;

                case nameof(PropertyChangedCommand):
                    if (_setCommands.Contains(nameof(PropertyChangedCommand))) break;
                    _setCommands.Add(nameof(PropertyChangedCommand));
                    // Bundles the sender and the PropertyChangedEventArgs from the wrapped series,
                    // so the command can see which property of that series changed.
                    _baseType.PropertyChanged += (sender, e) => { 
                        var data = CommandParameters.Create(sender, e);
                        if (PropertyChangedCommand is null || !PropertyChangedCommand.CanExecute(data)) return;
                        PropertyChangedCommand.Execute(data);
                    };
                    break;
            }
        }

        #region DependencyProperties

        /// <summary>
        /// The commands executed event
        /// </summary>
        public static readonly DependencyProperty PointMeasuredCommandProperty =
            DependencyProperty.Register(nameof(PointMeasuredCommand), typeof(ICommand), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), 
                new PropertyMetadata(null));

        /// <summary>
        /// The commands executed event
        /// </summary>
        public static readonly DependencyProperty PointCreatedCommandProperty =
            DependencyProperty.Register(nameof(PointCreatedCommand), typeof(ICommand), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), 
                new PropertyMetadata(null));

        /// <summary>
        /// The commands executed event
        /// </summary>
        public static readonly DependencyProperty DataPointerDownCommandProperty =
            DependencyProperty.Register(nameof(DataPointerDownCommand), typeof(ICommand), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), 
                new PropertyMetadata(null));

        /// <summary>
        /// The commands executed event
        /// </summary>
        public static readonly DependencyProperty ChartPointPointerHoverCommandProperty =
            DependencyProperty.Register(nameof(ChartPointPointerHoverCommand), typeof(ICommand), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), 
                new PropertyMetadata(null));

        /// <summary>
        /// The commands executed event
        /// </summary>
        public static readonly DependencyProperty ChartPointPointerHoverLostCommandProperty =
            DependencyProperty.Register(nameof(ChartPointPointerHoverLostCommand), typeof(ICommand), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), 
                new PropertyMetadata(null));

        /// <summary>
        /// The commands executed event
        /// </summary>
        public static readonly DependencyProperty ChartPointPointerDownCommandProperty =
            DependencyProperty.Register(nameof(ChartPointPointerDownCommand), typeof(ICommand), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), 
                new PropertyMetadata(null));

        /// <summary>
        /// The commands executed event
        /// </summary>
        public static readonly DependencyProperty PropertyChangedCommandProperty =
            DependencyProperty.Register(nameof(PropertyChangedCommand), typeof(ICommand), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), 
                new PropertyMetadata(null));

        /// <summary>
        /// Template instance for dependency property defaults. There is one per closed generic
        /// type, because static fields exist separately for each combination of type arguments.
        /// Static initializers run in textual order, so it must stay declared above the
        /// registrations that read it; the command properties above it default to null and do not
        /// use it. Its values serve only as defaults and are never mapped into _baseType.
        /// </summary>
        private static readonly PolarLineSeries<TModel, TVisual, TLabel> _defaultPolarLineSeries = new();

        /// <summary>
        /// The Stroke.
        /// </summary>
        public static readonly DependencyProperty StrokeProperty = DependencyProperty.Register(nameof(Stroke), typeof(LiveChartsCore.Painting.Paint), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.Stroke));

        /// <summary>
        /// The fill.
        /// </summary>
        public static readonly DependencyProperty FillProperty = DependencyProperty.Register(nameof(Fill), typeof(LiveChartsCore.Painting.Paint), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.Fill));

        /// <summary>
        /// The geometry size.
        /// </summary>
        public static readonly DependencyProperty GeometrySizeProperty = DependencyProperty.Register(nameof(GeometrySize), typeof(double), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.GeometrySize));

        /// <summary>
        /// The scales angle at.
        /// </summary>
        public static readonly DependencyProperty ScalesAngleAtProperty = DependencyProperty.Register(nameof(ScalesAngleAt), typeof(int), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.ScalesAngleAt));

        /// <summary>
        /// The scales radius at.
        /// </summary>
        public static readonly DependencyProperty ScalesRadiusAtProperty = DependencyProperty.Register(nameof(ScalesRadiusAt), typeof(int), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.ScalesRadiusAt));

        /// <summary>
        /// The line smoothness.
        /// </summary>
        public static readonly DependencyProperty LineSmoothnessProperty = DependencyProperty.Register(nameof(LineSmoothness), typeof(double), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.LineSmoothness));

        /// <summary>
        /// The enable null splitting.
        /// </summary>
        public static readonly DependencyProperty EnableNullSplittingProperty = DependencyProperty.Register(nameof(EnableNullSplitting), typeof(bool), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.EnableNullSplitting));

        /// <summary>
        /// The geometry fill.
        /// </summary>
        public static readonly DependencyProperty GeometryFillProperty = DependencyProperty.Register(nameof(GeometryFill), typeof(LiveChartsCore.Painting.Paint), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.GeometryFill));

        /// <summary>
        /// The geometry stroke.
        /// </summary>
        public static readonly DependencyProperty GeometryStrokeProperty = DependencyProperty.Register(nameof(GeometryStroke), typeof(LiveChartsCore.Painting.Paint), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.GeometryStroke));

        /// <summary>
        /// The is closed.
        /// </summary>
        public static readonly DependencyProperty IsClosedProperty = DependencyProperty.Register(nameof(IsClosed), typeof(bool), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.IsClosed));

        /// <summary>
        /// The data labels position.
        /// </summary>
        public static readonly DependencyProperty DataLabelsPositionProperty = DependencyProperty.Register(nameof(DataLabelsPosition), typeof(LiveChartsCore.Measure.PolarLabelsPosition), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.DataLabelsPosition));

        /// <summary>
        /// The angle tool tip label formatter.
        /// </summary>
        public static readonly DependencyProperty AngleToolTipLabelFormatterProperty = DependencyProperty.Register(nameof(AngleToolTipLabelFormatter), typeof(System.Func<LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel>, string>), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.AngleToolTipLabelFormatter));

        /// <summary>
        /// The radius tool tip label formatter.
        /// </summary>
        public static readonly DependencyProperty RadiusToolTipLabelFormatterProperty = DependencyProperty.Register(nameof(RadiusToolTipLabelFormatter), typeof(System.Func<LiveChartsCore.Kernel.ChartPoint<TModel, TVisual, TLabel>, string>), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.RadiusToolTipLabelFormatter));

        /// <summary>
        /// The series properties.
        /// </summary>
        public static readonly DependencyProperty SeriesPropertiesProperty = DependencyProperty.Register(nameof(SeriesProperties), typeof(LiveChartsCore.Kernel.SeriesProperties), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.SeriesProperties));

        /// <summary>
        /// The name.
        /// </summary>
        public static readonly DependencyProperty SeriesNameProperty = DependencyProperty.Register(nameof(SeriesName), typeof(string), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.Name));

        /// <summary>
        /// The values.
        /// </summary>
        public static readonly DependencyProperty ValuesProperty = DependencyProperty.Register(nameof(Values), typeof(object), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.Values));

        /// <summary>
        /// The pivot.
        /// </summary>
        public static readonly DependencyProperty PivotProperty = DependencyProperty.Register(nameof(Pivot), typeof(double), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.Pivot));

        /// <summary>
        /// The mapping.
        /// </summary>
        public static readonly DependencyProperty MappingProperty = DependencyProperty.Register(nameof(Mapping), typeof(System.Func<TModel, int, LiveChartsCore.Kernel.Coordinate>), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.Mapping));

        /// <summary>
        /// The geometry SVG.
        /// </summary>
        public static readonly DependencyProperty GeometrySvgProperty = DependencyProperty.Register(nameof(GeometrySvg), typeof(string), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.GeometrySvg));

        /// <summary>
        /// The z index.
        /// </summary>
        public static readonly DependencyProperty ZIndexProperty = DependencyProperty.Register(nameof(ZIndex), typeof(int), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.ZIndex));

        /// <summary>
        /// The data labels formatter.
        /// </summary>
        public static readonly DependencyProperty DataLabelsFormatterProperty = DependencyProperty.Register(nameof(DataLabelsFormatter), typeof(System.Func<LiveChartsCore.Kernel.ChartPoint, string>), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.DataLabelsFormatter));

        /// <summary>
        /// The is hoverable.
        /// </summary>
        public static readonly DependencyProperty IsHoverableProperty = DependencyProperty.Register(nameof(IsHoverable), typeof(bool), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.IsHoverable));

        /// <summary>
        /// The is visible at legend.
        /// </summary>
        public static readonly DependencyProperty IsVisibleAtLegendProperty = DependencyProperty.Register(nameof(IsVisibleAtLegend), typeof(bool), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.IsVisibleAtLegend));

        /// <summary>
        /// The data padding.
        /// </summary>
        public static readonly DependencyProperty DataPaddingProperty = DependencyProperty.Register(nameof(DataPadding), typeof(LiveChartsCore.Drawing.LvcPoint), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.DataPadding));

        /// <summary>
        /// The animations speed.
        /// </summary>
        public static readonly DependencyProperty AnimationsSpeedProperty = DependencyProperty.Register(nameof(AnimationsSpeed), typeof(System.TimeSpan?), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.AnimationsSpeed));

        /// <summary>
        /// The easing function.
        /// </summary>
        public static readonly DependencyProperty EasingFunctionProperty = DependencyProperty.Register(nameof(EasingFunction), typeof(System.Func<float, float>), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.EasingFunction));

        /// <summary>
        /// The miniature shape size.
        /// </summary>
        public static readonly DependencyProperty MiniatureShapeSizeProperty = DependencyProperty.Register(nameof(MiniatureShapeSize), typeof(double), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.MiniatureShapeSize));

        /// <summary>
        /// The miniature stroke thickness.
        /// </summary>
        public static readonly DependencyProperty MiniatureStrokeThicknessProperty = DependencyProperty.Register(nameof(MiniatureStrokeThickness), typeof(double), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.MiniatureStrokeThickness));

        /// <summary>
        /// The data labels visible.
        /// </summary>
        public static readonly DependencyProperty ShowDataLabelsProperty = DependencyProperty.Register(nameof(ShowDataLabels), typeof(bool), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.ShowDataLabels));

        /// <summary>
        /// The data labels paint.
        /// </summary>
        public static readonly DependencyProperty DataLabelsPaintProperty = DependencyProperty.Register(nameof(DataLabelsPaint), typeof(LiveChartsCore.Painting.Paint), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.DataLabelsPaint));

        /// <summary>
        /// The data labels size.
        /// </summary>
        public static readonly DependencyProperty DataLabelsSizeProperty = DependencyProperty.Register(nameof(DataLabelsSize), typeof(double), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.DataLabelsSize));

        /// <summary>
        /// The data labels rotation.
        /// </summary>
        public static readonly DependencyProperty DataLabelsRotationProperty = DependencyProperty.Register(nameof(DataLabelsRotation), typeof(double), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.DataLabelsRotation));

        /// <summary>
        /// The data labels padding.
        /// </summary>
        public static readonly DependencyProperty DataLabelsPaddingProperty = DependencyProperty.Register(nameof(DataLabelsPadding), typeof(LiveChartsCore.Drawing.Padding), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.DataLabelsPadding));

        /// <summary>
        /// The data labels max width.
        /// </summary>
        public static readonly DependencyProperty DataLabelsMaxWidthProperty = DependencyProperty.Register(nameof(DataLabelsMaxWidth), typeof(double), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.DataLabelsMaxWidth));

        /// <summary>
        /// The tag.
        /// </summary>
        public static readonly DependencyProperty TagProperty = DependencyProperty.Register(nameof(Tag), typeof(object), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.Tag));

        /// <summary>
        /// The visibility.
        /// </summary>
        public static readonly DependencyProperty IsVisibleProperty = DependencyProperty.Register(nameof(IsVisible), typeof(bool), typeof(XamlPolarLineSeries<TModel, TVisual, TLabel>), new PropertyMetadata(_defaultPolarLineSeries.IsVisible));

        #endregion
    }
}
