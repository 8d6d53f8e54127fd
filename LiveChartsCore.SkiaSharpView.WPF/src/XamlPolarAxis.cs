using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using LiveChartsCore.Drawing;
using LiveChartsCore.Generators;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.Painting;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Drawing;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.SkiaSharpView.TypeConverters;

namespace LiveChartsCore.SkiaSharpView.WPF;

/// <summary>
/// The XamlPolarAxis single axis control class.
/// </summary>
[XamlClass(typeof(PolarAxis), PropertyChangeMap = "MinLimit{=}MinLimitMap{,}MaxLimit{=}MaxLimitMap")]
public class XamlPolarAxis : FrameworkElement, IPolarAxis, IPlane, IChartElement, INotifyPropertyChanged, IXamlWrapper<PolarAxis>
{
    /// <summary>
    /// A single shared PolarAxis supplies every dependency property's default, so a fresh wrapper
    /// reports the same defaults as a fresh PolarAxis. No code here writes to it. Reference-type
    /// defaults such as the paints, Labels and CustomSeparators are one object shared by every
    /// wrapper that keeps its default.
    /// </summary>
    private static readonly PolarAxis _defaultPolarAxis = new();
    private readonly PolarAxis _baseType = new();
    /// <summary>
    /// Records which command relays are already attached. Each relay subscribes at most once per
    /// wrapper, however often its command property is reassigned.
    /// </summary>
    private HashSet<string> _setCommands = new();

    #region dependency properties

    /// <summary>
    /// The P olar Axis Name Property.
    /// </summary>
    public static readonly DependencyProperty PolarAxisNameProperty =
        DependencyProperty.Register("PolarAxisName", typeof(string), typeof(XamlPolarAxis),
            new PropertyMetadata(_defaultPolarAxis.Name));
    /// <summary>
    /// The Name Text Size Property.
    /// </summary>
    public static readonly DependencyProperty NameTextSizeProperty =
        DependencyProperty.Register("NameTextSize", typeof(double), typeof(XamlPolarAxis),
            new PropertyMetadata(_defaultPolarAxis.NameTextSize));
    /// <summary>
    /// The Name Padding Property.
    /// </summary>
    public static readonly DependencyProperty NamePaddingProperty =
        DependencyProperty.Register("NamePadding", typeof(Padding), typeof(XamlPolarAxis),
            new PropertyMetadata(_defaultPolarAxis.NamePadding));
    /// <summary>
    /// The Labels Angle Property.
    /// </summary>
    public static readonly DependencyProperty LabelsAngleProperty =
        DependencyProperty.Register("LabelsAngle", typeof(double), typeof(XamlPolarAxis),
            new PropertyMetadata(_defaultPolarAxis.LabelsAngle));
    /// <summary>
    /// The Labeler Property.
    /// </summary>
    public static readonly DependencyProperty LabelerProperty =
        DependencyProperty.Register("Labeler", typeof(Func<double, string>), typeof(XamlPolarAxis),
            new PropertyMetadata(_defaultPolarAxis.Labeler));
    /// <summary>
    /// The Min Step Property.
    /// </summary>
    public static readonly DependencyProperty MinStepProperty =
        DependencyProperty.Register("MinStep", typeof(double), typeof(XamlPolarAxis),
            new PropertyMetadata(_defaultPolarAxis.MinStep));
    /// <summary>
    /// The Force Step To Min Property.
    /// </summary>
    public static readonly DependencyProperty ForceStepToMinProperty =
        DependencyProperty.Register("ForceStepToMin", typeof(bool), typeof(XamlPolarAxis),
            new PropertyMetadata(_defaultPolarAxis.ForceStepToMin));
    /// <summary>
    /// The Min Separators Property.
    /// </summary>
    public static readonly DependencyProperty MinSeparatorsProperty =
        DependencyProperty.Register("MinSeparators", typeof(int), typeof(XamlPolarAxis),
            new PropertyMetadata(_defaultPolarAxis.MinSeparators));
    /// <summary>
    /// The Min Limit Property.
    /// </summary>
    public static readonly DependencyProperty MinLimitProperty =
        DependencyProperty.Register("MinLimit", typeof(double?), typeof(XamlPolarAxis),
            new PropertyMetadata(_defaultPolarAxis.MinLimit));
    /// <summary>
    /// The Max Limit Property.
    /// </summary>
    public static readonly DependencyProperty MaxLimitProperty =
        DependencyProperty.Register("MaxLimit", typeof(double?), typeof(XamlPolarAxis),
            new PropertyMetadata(_defaultPolarAxis.MaxLimit));
    /// <summary>
    /// The Unit Width Property.
    /// </summary>
    public static readonly DependencyProperty UnitWidthProperty =
        DependencyProperty.Register("UnitWidth", typeof(double), typeof(XamlPolarAxis),
            new PropertyMetadata(_defaultPolarAxis.UnitWidth));
    /// <summary>
    /// The Labels Rotation Property.
    /// </summary>
    public static readonly DependencyProperty LabelsRotationProperty =
        DependencyProperty.Register("LabelsRotation", typeof(double), typeof(XamlPolarAxis),
            new PropertyMetadata(_defaultPolarAxis.LabelsRotation));
    /// <summary>
    /// The Text Size Property.
    /// </summary>
    public static readonly DependencyProperty TextSizeProperty =
        DependencyProperty.Register("TextSize", typeof(double), typeof(XamlPolarAxis),
            new PropertyMetadata(_defaultPolarAxis.TextSize));
    /// <summary>
    /// The Labels Property.
    /// </summary>
    public static readonly DependencyProperty LabelsProperty =
        DependencyProperty.Register("Labels", typeof(IList<string>), typeof(XamlPolarAxis),
            new PropertyMetadata(_defaultPolarAxis.Labels));
    /// <summary>
    /// The Labels Padding Property.
    /// </summary>
    public static readonly DependencyProperty LabelsPaddingProperty =
        DependencyProperty.Register("LabelsPadding", typeof(Padding), typeof(XamlPolarAxis),
            new PropertyMetadata(_defaultPolarAxis.LabelsPadding));
    /// <summary>
    /// The Labels Vertical Alignment Property.
    /// </summary>
    public static readonly DependencyProperty LabelsVerticalAlignmentProperty =
        DependencyProperty.Register("LabelsVerticalAlignment", typeof(Align), typeof(XamlPolarAxis),
            new PropertyMetadata(_defaultPolarAxis.LabelsVerticalAlignment));
    /// <summary>
    /// The Labels Horizontal Alignment Property.
    /// </summary>
    public static readonly DependencyProperty LabelsHorizontalAlignmentProperty =
        DependencyProperty.Register("LabelsHorizontalAlignment", typeof(Align), typeof(XamlPolarAxis),
            new PropertyMetadata(_defaultPolarAxis.LabelsHorizontalAlignment));
    /// <summary>
    /// The Labels Background Property.
    /// </summary>
    public static readonly DependencyProperty LabelsBackgroundProperty =
        DependencyProperty.Register("LabelsBackground", typeof(LvcColor), typeof(XamlPolarAxis),
            new PropertyMetadata(_defaultPolarAxis.LabelsBackground));
    /// <summary>
    /// The Show Separator Lines Property.
    /// </summary>
    public static readonly DependencyProperty ShowSeparatorLinesProperty =
        DependencyProperty.Register("ShowSeparatorLines", typeof(bool), typeof(XamlPolarAxis),
            new PropertyMetadata(_defaultPolarAxis.ShowSeparatorLines));
    /// <summary>
    /// The Custom Separators Property.
    /// </summary>
    public static readonly DependencyProperty CustomSeparatorsProperty =
        DependencyProperty.Register("CustomSeparators", typeof(IEnumerable<double>), typeof(XamlPolarAxis),
            new PropertyMetadata(_defaultPolarAxis.CustomSeparators));
    /// <summary>
    /// The Is Inverted Property.
    /// </summary>
    public static readonly DependencyProperty IsInvertedProperty =
        DependencyProperty.Register("IsInverted", typeof(bool), typeof(XamlPolarAxis),
            new PropertyMetadata(_defaultPolarAxis.IsInverted));
    /// <summary>
    /// The Name Paint Property.
    /// </summary>
    public static readonly DependencyProperty NamePaintProperty =
        DependencyProperty.Register("NamePaint", typeof(Paint), typeof(XamlPolarAxis),
            new PropertyMetadata(_defaultPolarAxis.NamePaint));
    /// <summary>
    /// The Labels Paint Property.
    /// </summary>
    public static readonly DependencyProperty LabelsPaintProperty =
        DependencyProperty.Register("LabelsPaint", typeof(Paint), typeof(XamlPolarAxis),
            new PropertyMetadata(_defaultPolarAxis.LabelsPaint));
    /// <summary>
    /// The Separators Paint Property.
    /// </summary>
    public static readonly DependencyProperty SeparatorsPaintProperty =
        DependencyProperty.Register("SeparatorsPaint", typeof(Paint), typeof(XamlPolarAxis),
            new PropertyMetadata(_defaultPolarAxis.SeparatorsPaint));
    /// <summary>
    /// The Animations Speed Property.
    /// </summary>
    public static readonly DependencyProperty AnimationsSpeedProperty =
        DependencyProperty.Register("AnimationsSpeed", typeof(TimeSpan?), typeof(XamlPolarAxis),
            new PropertyMetadata(_defaultPolarAxis.AnimationsSpeed));
    /// <summary>
    /// The Easing Function Property.
    /// </summary>
    public static readonly DependencyProperty EasingFunctionProperty =
        DependencyProperty.Register("EasingFunction", typeof(Func<float, float>), typeof(XamlPolarAxis),
            new PropertyMetadata(_defaultPolarAxis.EasingFunction));
    /// <summary>
    /// The Tag Property.
    /// </summary>
    public static readonly DependencyProperty TagProperty =
        DependencyProperty.Register("Tag", typeof(object), typeof(XamlPolarAxis),
            new PropertyMetadata(_defaultPolarAxis.Tag));
    /// <summary>
    /// The Is Visible Property.
    /// </summary>
    public static readonly DependencyProperty IsVisibleProperty =
        DependencyProperty.Register("IsVisible", typeof(bool), typeof(XamlPolarAxis),
            new PropertyMetadata(_defaultPolarAxis.IsVisible));
    /// <summary>
    /// The Initialized Command Property.
    /// </summary>
    public static readonly DependencyProperty InitializedCommandProperty =
        DependencyProperty.Register("InitializedCommand", typeof(ICommand), typeof(XamlPolarAxis),
            new PropertyMetadata(null));
    /// <summary>
    /// The Property Changed Command Property.
    /// </summary>
    public static readonly DependencyProperty PropertyChangedCommandProperty =
        DependencyProperty.Register("PropertyChangedCommand", typeof(ICommand), typeof(XamlPolarAxis),
            new PropertyMetadata(null));

    #endregion

    #region properties

    /// <summary>
    /// Explicit IPlane members read and write the wrapped axis directly. A write here does not
    /// update the matching dependency property, so GetValue can then differ from what the public
    /// getters return.
    /// </summary>
    string IPlane.Name { get => _baseType.Name; set => _baseType.Name = value; }
    double? IPlane.MinLimit { get => _baseType.MinLimit; set => _baseType.MinLimit = value; }
    double? IPlane.MaxLimit { get => _baseType.MaxLimit; set => _baseType.MaxLimit = value; }
    /// <summary>
    /// Referenced by name from the PropertyChangeMap string in the XamlClass attribute, so renaming
    /// it means updating that string. Casting the boxed value to double? lets null clear the limit,
    /// so the axis adapts to its data.
    /// </summary>
    private void MinLimitMap(object value) => _baseType.MinLimit = (double?)value;
    private void MaxLimitMap(object value) => _baseType.MaxLimit = (double?)value;
    /// <summary>
    /// Hands out the same PolarAxis this wrapper forwards to, not a copy. Changes made through it
    /// skip the dependency properties.
    /// </summary>
    PolarAxis IXamlWrapper<PolarAxis>.WrappedObject => _baseType;
    /// <summary>
    /// Ro is kept only on the wrapped axis and has no dependency property, so it cannot be bound.
    /// </summary>
    float IPolarAxis.Ro
    {
        // The cast is needed because the wrapped axis may implement Ro explicitly.
        get => ((IPolarAxis)_baseType).Ro;
        set => ((IPolarAxis)_baseType).Ro = value;
    }
    /// <summary>
    /// Bounds come straight from the wrapped axis, so they reflect whatever data the chart measured
    /// against it.
    /// </summary>
    Bounds IPlane.DataBounds => ((IPlane)_baseType).DataBounds;
    Bounds IPlane.VisibleDataBounds => ((IPlane)_baseType).VisibleDataBounds;
    /// <summary>
    /// Motion limits are read from the wrapped axis, like the data bounds.
    /// </summary>
    double IPlane.MotionMinLimit => ((IPlane)_baseType).MotionMinLimit;
    double IPlane.MotionMaxLimit => ((IPlane)_baseType).MotionMaxLimit;
    /// <summary>
    /// Reflects the orientation last passed to Initialize on the wrapped axis.
    /// </summary>
    public PolarAxisOrientation Orientation => _baseType.Orientation;
    /// <summary>
    /// The chart element source is whatever the wrapped axis reports.
    /// </summary>
    ChartElement IChartElement.ChartElementSource => ((IChartElement)_baseType).ChartElementSource;

    /// <summary>
    /// Gets or sets the polar axis name.
    /// </summary>
    public string PolarAxisName { get => _baseType.Name; set => SetValue(PolarAxisNameProperty, value); }

    /// <summary>
    /// Gets or sets the size of the title text.
    /// </summary>
    public double NameTextSize { get => _baseType.NameTextSize; set => SetValue(NameTextSizeProperty, value); }

    /// <summary>
    /// Gets or sets the padding of the title label.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(PaddingTypeConverter))]
    public Padding NamePadding { get => _baseType.NamePadding; set => SetValue(NamePaddingProperty, value); }

    /// <summary>
    /// Gets or sets the angle of the labels in radians.
    /// </summary>
    public double LabelsAngle { get => _baseType.LabelsAngle; set => SetValue(LabelsAngleProperty, value); }

    /// <summary>
    /// Gets or sets the labeler function.
    /// This function is executed for each label in the axis, the value passed to this function is the <see cref="double"/> that represents the label in the chart's coordinates, 
    /// the expected returned value is a <see cref="string"/>.
    /// returning the value to show.
    /// </summary>
    public Func<double, string> Labeler { get => _baseType.Labeler; set => SetValue(LabelerProperty, value); }

    /// <summary>
    /// Gets or sets the minimum step.
    /// </summary>
    public double MinStep { get => _baseType.MinStep; set => SetValue(MinStepProperty, value); }

    /// <summary>
    /// Gets or sets a value indicating whether the minimum step should be the only simbol in the axis.
    /// </summary>
    public bool ForceStepToMin { get => _baseType.ForceStepToMin; set => SetValue(ForceStepToMinProperty, value); }

    /// <summary>
    /// Gets or sets the minimum separators/labels in the chart.
    /// </summary>
    public int MinSeparators { get => _baseType.MinSeparators; set => SetValue(MinSeparatorsProperty, value); }

    /// <summary>
    /// Gets or sets the minimum limit of the axis, if the value is null the axis will adapt to the min value.
    /// </summary>
    public double? MinLimit { get => _baseType.MinLimit; set => SetValue(MinLimitProperty, value); }

    /// <summary>
    /// Gets or sets the maximum limit of the axis, if the value is null the axis will adapt to the max value.
    /// </summary>
    public double? MaxLimit { get => _baseType.MaxLimit; set => SetValue(MaxLimitProperty, value); }

    /// <summary>
    /// Gets or sets the width of each bar, use this value if you have only one axis of one series,
    /// use <see cref="BarSeries{TModel}.MaxBarWidth"/> or <see cref="BarSeries{TModel}.MinBarWidth"/> instead.
    /// </summary>
    public double UnitWidth { get => _baseType.UnitWidth; set => SetValue(UnitWidthProperty, value); }

    /// <summary>
    /// Gets or sets the labels rotation in degrees.
    /// </summary>
    public double LabelsRotation { get => _baseType.LabelsRotation; set => SetValue(LabelsRotationProperty, value); }

    /// <summary>
    /// gets or sets the text size.
    /// </summary>
    public double TextSize { get => _baseType.TextSize; set => SetValue(TextSizeProperty, value); }

    /// <summary>
    /// Gets or sets the labels.
    /// when <see cref="Labels" /> is set the axis will ignore the <see cref="Labeler" /> property.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(StringArrayTypeConverter))]
    public IList<string>? Labels { get => _baseType.Labels; set => SetValue(LabelsProperty, value); }

    /// <summary>
    /// Gets or sets the padding of the labels in the axis.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(PaddingTypeConverter))]
    public Padding LabelsPadding { get => _baseType.LabelsPadding; set => SetValue(LabelsPaddingProperty, value); }

    /// <summary>
    /// Gets or sets the labels vertical alignment.
    /// </summary>
    public Align LabelsVerticalAlignment { get => _baseType.LabelsVerticalAlignment; set => SetValue(LabelsVerticalAlignmentProperty, value); }

    /// <summary>
    /// Gets or sets the labels horizontal alignment.
    /// </summary>
    public Align LabelsHorizontalAlignment { get => _baseType.LabelsHorizontalAlignment; set => SetValue(LabelsHorizontalAlignmentProperty, value); }

    /// <summary>
    /// Gets or sets the color of background in the labels.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(HexToLvcColorTypeConverter))]
    public LvcColor LabelsBackground { get => _baseType.LabelsBackground; set => SetValue(LabelsBackgroundProperty, value); }

    /// <summary>
    /// Shows or hides the separator lines.
    /// </summary>
    public bool ShowSeparatorLines { get => _baseType.ShowSeparatorLines; set => SetValue(ShowSeparatorLinesProperty, value); }

    /// <summary>
    /// Gets or sets the custom separators. when set, the axis ignores the value of <see cref="MinStep"/>, 
    /// yet <see cref="Labels"/> or <see cref="Labeler"/> will be used insted.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(StringToDoubleArrayTypeConverter))]
    public IEnumerable<double> CustomSeparators { get => _baseType.CustomSeparators; set => SetValue(CustomSeparatorsProperty, value); }

    /// <summary>
    /// Gets or sets a value indicating whether the axis direction is inverted... by default left an bottom are the
    /// lower values and right and top the greater values.
    /// Change this value to true to invert the direction of the axis.
    /// </summary>
    public bool IsInverted { get => _baseType.IsInverted; set => SetValue(IsInvertedProperty, value); }

    /// <summary>
    /// Gets or sets the paint used to draw the title text.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(HexToPaintTypeConverter))]
    public Paint NamePaint { get => _baseType.NamePaint; set => SetValue(NamePaintProperty, value); }

    /// <summary>
    /// Gets or sets the paint used to draw the separator text.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(HexToPaintTypeConverter))]
    public Paint LabelsPaint { get => _baseType.LabelsPaint; set => SetValue(LabelsPaintProperty, value); }

    /// <summary>
    /// Gets or sets the paint used to draw the separator line.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(HexToPaintTypeConverter))]
    public Paint SeparatorsPaint { get => _baseType.SeparatorsPaint; set => SetValue(SeparatorsPaintProperty, value); }

    /// <summary>
    /// Gets or sets the animations speed.
    /// </summary>
    public TimeSpan? AnimationsSpeed { get => _baseType.AnimationsSpeed; set => SetValue(AnimationsSpeedProperty, value); }

    /// <summary>
    /// Gets or sets the easing function.
    /// </summary>
    public Func<float, float> EasingFunction { get => _baseType.EasingFunction; set => SetValue(EasingFunctionProperty, value); }

    /// <summary>
    /// User defined data.
    /// </summary>
    public object Tag { get => _baseType.Tag; set => SetValue(TagProperty, value); }

    /// <summary>
    /// Gets or sets if the element is visible in the user interface.
    /// </summary>
    public bool IsVisible { get => _baseType.IsVisible; set => SetValue(IsVisibleProperty, value); }

    #endregion

    #region custom events (for markup extension)

    /// <summary>
    /// Called when the control is initialized.
    /// </summary>
    public event Action<IPolarAxis> Initialized
    {
        // Handlers are attached to the wrapped axis, so they fire only when that axis raises
        // Initialized.
        add => _baseType.Initialized += value;
        remove => _baseType.Initialized -= value;
    }

    /// <summary>
    /// Called when the control initiallization is complete.
    /// </summary>
    public ICommand InitializedCommand { get => (ICommand)GetValue(InitializedCommandProperty); set => SetValue(InitializedCommandProperty, value); }

    /// <summary>
    /// Occurs when a property value changes.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged
    {
        // Subscribers attach to the wrapped axis's event. Changes to this element's dependency
        // properties raise it only when the forwarded assignment makes the axis raise it.
        add => _baseType.PropertyChanged += value;
        remove => _baseType.PropertyChanged -= value;
    }

    /// <summary>
    /// Called when a change occurs in the properties of the chart, this may not be not triggered for every property..
    /// </summary>
    public ICommand? PropertyChangedCommand { get => (ICommand)GetValue(PropertyChangedCommandProperty); set => SetValue(PropertyChangedCommandProperty, value); }

    #endregion

    #region methods

    /// <inheritdoc cref="IChartElement.Invalidate(Chart)" />
    public void Invalidate(Chart chart) => ((IChartElement)_baseType).Invalidate(chart);

    /// <inheritdoc cref="IPolarAxis.GetNameLabelSize(Chart)"/>
    public LvcSize GetNameLabelSize(Chart chart) => _baseType.GetNameLabelSize(chart);

    /// <inheritdoc cref="IPolarAxis.GetPossibleSize(Chart)"/>
    public LvcSize GetPossibleSize(Chart chart) => _baseType.GetPossibleSize(chart);

    /// <inheritdoc cref="IChartElement.Delete(Chart)" />
    public void Delete(Chart chart) => _baseType.Delete(chart);

    /// <inheritdoc cref="IChartElement.RemoveFromUI(Chart)" />
    public void RemoveFromUI(Chart chart) => ((IChartElement)_baseType).RemoveFromUI(chart);

    /// <inheritdoc cref="IChartElement.RemoveOldPaints(IChartView)" />
    public void RemoveOldPaints(IChartView chart) => ((IChartElement)_baseType).RemoveOldPaints(chart);

    /// <summary>
    /// Orientation is set only through this explicit call, which goes to the wrapped axis, so
    /// callers need an IPolarAxis reference.
    /// </summary>
    void IPolarAxis.Initialize(PolarAxisOrientation orientation) => ((IPolarAxis)_baseType).Initialize(orientation);

    /// <summary>
    /// Called when a dependency property changes.
    /// </summary>
    /// <param name="args">The arguments.</param>
    protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs args)
    {
        // Base handling runs first so WPF finishes its own processing before the change is
        // forwarded. Every dependency property change arrives here, including those inherited from
        // FrameworkElement; names without a case fall through with no effect.
        base.OnPropertyChanged(args);
        MapChangeToBaseType(args.Property.Name);
    }

    /// <summary>
    /// A null or unknown name matches no case, so the call changes nothing.
    /// </summary>
    private void MapChangeToBaseType(string? propertyName = null)
    {
        // Cases match the registered property names by string. Renaming a Register call without
        // renaming its case makes the property stop reaching the wrapped axis, and nothing reports
        // it. No sync runs at construction, because the wrapper and the defaults both start from a
        // new PolarAxis. WPF raises OnPropertyChanged only when a value differs from the current
        // one.
        switch (propertyName)
        {
            case "PolarAxisName":
                // A null name is forwarded as null; the cast does not throw on it.
                _baseType.Name = (string)GetValue(PolarAxisNameProperty);
                break;
            case "NameTextSize":
                // Value-type dependency properties cannot hold null or a value of another type, so
                // this unboxing matches the registered type.
                _baseType.NameTextSize = (double)GetValue(NameTextSizeProperty);
                break;
            case "NamePadding":
                _baseType.NamePadding = (Padding)GetValue(NamePaddingProperty);
                break;
            case "LabelsAngle":
                _baseType.LabelsAngle = (double)GetValue(LabelsAngleProperty);
                break;
            case "Labeler":
                _baseType.Labeler = (Func<double, string>)GetValue(LabelerProperty);
                break;
            case "MinStep":
                _baseType.MinStep = (double)GetValue(MinStepProperty);
                break;
            case "ForceStepToMin":
                _baseType.ForceStepToMin = (bool)GetValue(ForceStepToMinProperty);
                break;
            case "MinSeparators":
                _baseType.MinSeparators = (int)GetValue(MinSeparatorsProperty);
                break;
            case "MinLimit":
                // Routed through the map method rather than a direct assignment, so the dependency
                // property path and the attribute's change map set the limit the same way.
                MinLimitMap(GetValue(MinLimitProperty));
                break;
            case "MaxLimit":
                MaxLimitMap(GetValue(MaxLimitProperty));
                break;
            case "UnitWidth":
                _baseType.UnitWidth = (double)GetValue(UnitWidthProperty);
                break;
            case "LabelsRotation":
                _baseType.LabelsRotation = (double)GetValue(LabelsRotationProperty);
                break;
            case "TextSize":
                _baseType.TextSize = (double)GetValue(TextSizeProperty);
                break;
            case "Labels":
                // A null list is passed through as is. The documented rule that Labels takes over
                // from Labeler belongs to the wrapped axis.
                _baseType.Labels = (IList<string>)GetValue(LabelsProperty);
                break;
            case "LabelsPadding":
                _baseType.LabelsPadding = (Padding)GetValue(LabelsPaddingProperty);
                break;
            case "LabelsVerticalAlignment":
                _baseType.LabelsVerticalAlignment = (Align)GetValue(LabelsVerticalAlignmentProperty);
                break;
            case "LabelsHorizontalAlignment":
                _baseType.LabelsHorizontalAlignment = (Align)GetValue(LabelsHorizontalAlignmentProperty);
                break;
            case "LabelsBackground":
                _baseType.LabelsBackground = (LvcColor)GetValue(LabelsBackgroundProperty);
                break;
            case "ShowSeparatorLines":
                _baseType.ShowSeparatorLines = (bool)GetValue(ShowSeparatorLinesProperty);
                break;
            case "CustomSeparators":
                // Passes the sequence reference on without enumerating it here.
                _baseType.CustomSeparators = (IEnumerable<double>)GetValue(CustomSeparatorsProperty);
                break;
            case "IsInverted":
                _baseType.IsInverted = (bool)GetValue(IsInvertedProperty);
                break;
            case "NamePaint":
                _baseType.NamePaint = (Paint)GetValue(NamePaintProperty);
                break;
            case "LabelsPaint":
                _baseType.LabelsPaint = (Paint)GetValue(LabelsPaintProperty);
                break;
            case "SeparatorsPaint":
                _baseType.SeparatorsPaint = (Paint)GetValue(SeparatorsPaintProperty);
                break;
            case "AnimationsSpeed":
                // Null is a valid value and is forwarded as null.
                _baseType.AnimationsSpeed = (TimeSpan?)GetValue(AnimationsSpeedProperty);
                break;
            case "EasingFunction":
                _baseType.EasingFunction = (Func<float, float>)GetValue(EasingFunctionProperty);
                break;
            case "Tag":
                // No cast is needed, since both sides are typed as object.
                _baseType.Tag = GetValue(TagProperty);
                break;
            case "IsVisible":
                _baseType.IsVisible = (bool)GetValue(IsVisibleProperty);
                break;
            case "InitializedCommand":
                // Only the first assignment subscribes. The handler reads InitializedCommand each
                // time the event fires, so a later assignment retargets it without a second
                // subscription. Setting it to null leaves the handler attached, and it then does
                // nothing.
                if (_setCommands.Contains("InitializedCommand")) break;
                _ = _setCommands.Add("InitializedCommand");
                // The relay subscribes on the wrapped axis itself, the same event the public
                // Initialized forwards to.
                _baseType.Initialized += (axis) =>
                {
                    // The command runs only when it is set and its CanExecute returns true for
                    // this argument.
                    if (InitializedCommand is not null && InitializedCommand.CanExecute(axis)) InitializedCommand.Execute(axis);
                };
                break;
            case "PropertyChangedCommand":
                // Same once-only rule as InitializedCommand. The handler looks up
                // PropertyChangedCommand when the event fires, not when it subscribes.
                if (_setCommands.Contains("PropertyChangedCommand")) break;
                _ = _setCommands.Add("PropertyChangedCommand");
                // Goes through this wrapper's PropertyChanged, which forwards to the wrapped axis.
                // The command therefore sees the axis's own change notifications, not WPF
                // dependency property changes.
                PropertyChanged += (arg0, arg1) =>
                {
                    // Sender and event args are bundled into one parameter, because ICommand takes
                    // a single argument. That same object goes to both CanExecute and Execute.
                    CommandParameters<object?, PropertyChangedEventArgs> arg = CommandParameters.Create<object?, PropertyChangedEventArgs>(arg0, arg1);
                    if (PropertyChangedCommand is not null && PropertyChangedCommand.CanExecute(arg)) PropertyChangedCommand.Execute(arg);
                };
                break;
        }
    }

    #endregion
}
