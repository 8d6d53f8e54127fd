using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.Motion;
using LiveChartsCore.Painting;

namespace LiveChartsCore;

/// <summary>
/// An axis of a polar chart. As an angle axis it draws a radial separator line and a label around
/// the circle for each step; as a radius axis it draws a concentric separator (an arc over the
/// chart's angle span) and a label across the circle for each step. The name is drawn above
/// (angle) or below (radius) the chart.
/// </summary>
/// <typeparam name="TText">The label geometry.</typeparam>
/// <typeparam name="TLine">The radial separator geometry.</typeparam>
/// <typeparam name="TPath">The concentric separator geometry (a path of cubic bezier segments).</typeparam>
public abstract class CorePolarAxis<TText, TLine, TPath> : ChartElement, IPolarAxis, IPolarAxisLayout
    where TText : BaseLabelGeometry, new()
    where TLine : BaseLineGeometry, new()
    where TPath : BaseVectorGeometry, new()
{
    private readonly Dictionary<double, SeparatorVisuals> _separators = [];
    private double[] _separatorValues = [];
    private TText? _nameGeometry;
    private string? _name;
    private double _nameTextSize = 20;
    private Padding _namePadding = new(5);
    private double _labelsAngle;
    private Func<double, string> _labeler = DefaultLabeler;
    private double _minStep;
    private bool _forceStepToMin;
    private int _minSeparators = 2;
    private double? _minLimit;
    private double? _maxLimit;
    private double _unitWidth = 1;
    private double _labelsRotation;
    private double _textSize = 16;
    private IList<string>? _labels;
    private Padding _labelsPadding = new(3);
    private Align _labelsVerticalAlignment = Align.Middle;
    private Align _labelsHorizontalAlignment = Align.Middle;
    private LvcColor _labelsBackground = LvcColor.Empty;
    private bool _showSeparatorLines = true;
    private IEnumerable<double>? _customSeparators;
    private bool _isInverted;
    private Paint? _namePaint = Paint.Default;
    private Paint? _labelsPaint = Paint.Default;
    private Paint? _separatorsPaint = Paint.Default;
    private TimeSpan? _animationsSpeed;
    private Func<float, float>? _easingFunction;

    /// <summary>Gets whether the axis scales the angle or the radius.</summary>
    public PolarAxisOrientation Orientation { get; private set; }

    /// <inheritdoc/>
    public float Ro { get; set; }

    /// <summary>Gets or sets the name drawn beside the chart; null draws none.</summary>
    public string? Name { get => _name; set => SetProperty(ref _name, value); }

    /// <summary>Gets or sets the text size of the name.</summary>
    public double NameTextSize { get => _nameTextSize; set => SetProperty(ref _nameTextSize, value); }

    /// <summary>Gets or sets the space around the name.</summary>
    public Padding NamePadding { get => _namePadding; set => SetProperty(ref _namePadding, value); }

    /// <summary>Gets or sets the angle, in degrees from the chart's initial rotation, along which a radius axis' labels stand.</summary>
    public double LabelsAngle { get => _labelsAngle; set => SetProperty(ref _labelsAngle, value); }

    /// <summary>Gets or sets the text of a separator's label from its value.</summary>
    public Func<double, string> Labeler { get => _labeler; set => SetProperty(ref _labeler, value ?? DefaultLabeler); }

    /// <summary>Gets or sets the smallest step between separators; 0 lets the axis choose.</summary>
    public double MinStep { get => _minStep; set => SetProperty(ref _minStep, value); }

    /// <summary>Gets or sets whether the step is always <see cref="MinStep"/>.</summary>
    public bool ForceStepToMin { get => _forceStepToMin; set => SetProperty(ref _forceStepToMin, value); }

    /// <summary>Gets or sets the fewest separators the axis aims at.</summary>
    public int MinSeparators { get => _minSeparators; set => SetProperty(ref _minSeparators, value); }

    /// <inheritdoc/>
    public double? MinLimit { get => _minLimit; set => SetProperty(ref _minLimit, value); }

    /// <inheritdoc/>
    public double? MaxLimit { get => _maxLimit; set => SetProperty(ref _maxLimit, value); }

    /// <summary>Gets or sets the space a point takes in chart values; a full-circle angle axis adds it after the last value so the last and the first do not meet.</summary>
    public double UnitWidth { get => _unitWidth; set => SetProperty(ref _unitWidth, value); }

    /// <summary>Gets or sets the rotation of the labels, in degrees.</summary>
    public double LabelsRotation { get => _labelsRotation; set => SetProperty(ref _labelsRotation, value); }

    /// <summary>Gets or sets the text size of the labels.</summary>
    public double TextSize { get => _textSize; set => SetProperty(ref _textSize, value); }

    /// <summary>Gets or sets the labels of the integer values (the value is the index); null uses <see cref="Labeler"/>.</summary>
    public IList<string>? Labels { get => _labels; set => SetProperty(ref _labels, value); }

    /// <summary>Gets or sets the space around each label.</summary>
    public Padding LabelsPadding { get => _labelsPadding; set => SetProperty(ref _labelsPadding, value); }

    /// <summary>Gets or sets the vertical alignment of the labels around their point.</summary>
    public Align LabelsVerticalAlignment { get => _labelsVerticalAlignment; set => SetProperty(ref _labelsVerticalAlignment, value); }

    /// <summary>Gets or sets the horizontal alignment of the labels around their point.</summary>
    public Align LabelsHorizontalAlignment { get => _labelsHorizontalAlignment; set => SetProperty(ref _labelsHorizontalAlignment, value); }

    /// <summary>Gets or sets the color behind each label; empty draws none.</summary>
    public LvcColor LabelsBackground { get => _labelsBackground; set => SetProperty(ref _labelsBackground, value); }

    /// <summary>Gets or sets whether the separators are drawn.</summary>
    public bool ShowSeparatorLines { get => _showSeparatorLines; set => SetProperty(ref _showSeparatorLines, value); }

    /// <summary>Gets or sets the values of the separators; null spaces them by the step.</summary>
    public IEnumerable<double>? CustomSeparators { get => _customSeparators; set => SetProperty(ref _customSeparators, value); }

    /// <summary>Gets or sets whether the axis runs the other way (counter-clockwise, or from the outside in).</summary>
    public bool IsInverted { get => _isInverted; set => SetProperty(ref _isInverted, value); }

    /// <summary>Gets or sets the paint of the name; null draws none.</summary>
    public Paint? NamePaint { get => _namePaint; set => SetPaintProperty(ref _namePaint, value); }

    /// <summary>Gets or sets the paint of the labels; null draws none.</summary>
    public Paint? LabelsPaint { get => _labelsPaint; set => SetPaintProperty(ref _labelsPaint, value); }

    /// <summary>Gets or sets the paint of the separators; null draws none.</summary>
    public Paint? SeparatorsPaint { get => _separatorsPaint; set => SetPaintProperty(ref _separatorsPaint, value, PaintStyle.Stroke); }

    /// <summary>Gets or sets how long the axis' changes animate; null follows the chart.</summary>
    public TimeSpan? AnimationsSpeed { get => _animationsSpeed; set => SetProperty(ref _animationsSpeed, value); }

    /// <summary>Gets or sets the easing of the axis' animations; null follows the chart.</summary>
    public Func<float, float>? EasingFunction { get => _easingFunction; set => SetProperty(ref _easingFunction, value); }

    /// <inheritdoc/>
    public Bounds DataBounds { get; private set; } = new();

    /// <inheritdoc/>
    public Bounds VisibleDataBounds { get; private set; } = new();

    /// <summary>Gets the smallest value the axis shows.</summary>
    public double MotionMinLimit => VisibleDataBounds.IsEmpty ? 0 : VisibleDataBounds.Min;

    /// <summary>Gets the largest value the axis shows.</summary>
    public double MotionMaxLimit => VisibleDataBounds.IsEmpty ? 0 : VisibleDataBounds.Max;

    /// <summary>Gets the step between separators at the last measure.</summary>
    public double Step { get; private set; } = 1;

    IReadOnlyList<double> IPolarAxisLayout.SeparatorValues => _separatorValues;

    /// <summary>Raised when the chart initializes the axis at the start of a measure.</summary>
    public event Action<IPolarAxis>? Initialized;

    /// <summary>Makes the axis an angle or a radius axis and forgets the data bounds of the last measure.</summary>
    public void Initialize(PolarAxisOrientation orientation)
    {
        Orientation = orientation;
        DataBounds = new Bounds();
        VisibleDataBounds = new Bounds();
        Initialized?.Invoke(this);
    }

    /// <summary>Measures the name: the space it takes with its padding; empty when no name is drawn.</summary>
    public LvcSize GetNameLabelSize(Chart chart)
    {
        if (string.IsNullOrEmpty(Name) || NamePaint is null) return new LvcSize(0, 0);
        return new TText { Text = Name!, TextSize = (float)NameTextSize, Padding = NamePadding }.Measure();
    }

    /// <summary>Measures the largest label the axis shows at its current limits; empty when no label is drawn.</summary>
    public LvcSize GetPossibleSize(Chart chart)
    {
        if (LabelsPaint is null) return new LvcSize(0, 0);
        float w = 0, h = 0;
        foreach (var v in _separatorValues)
        {
            var size = CreateLabel(v).Measure();
            w = Math.Max(w, size.Width);
            h = Math.Max(h, size.Height);
        }
        return new LvcSize(w, h);
    }

    /// <summary>Removes every shape of the axis from the chart and forgets them.</summary>
    public void Delete(Chart chart) => RemoveFromUI(chart);

    /// <inheritdoc/>
    public override void RemoveFromUI(Chart chart)
    {
        base.RemoveFromUI(chart);
        _separators.Clear();
        _nameGeometry = null;
    }

    void IPolarAxisLayout.MeasureLimits(PolarChartEngine chart, float outerRadius)
    {
        var isAngle = Orientation == PolarAxisOrientation.Angle;
        var isFullCircle = isAngle && Math.Abs(chart.TotalAngle) >= 360;
        var data = DataBounds;

        var min = MinLimit ?? (data.IsEmpty ? 0 : Math.Min(0, data.Min));
        double max;
        if (MaxLimit is double maxLimit) max = maxLimit;
        else
        {
            max = data.IsEmpty ? (isAngle && Labels is { Count: > 0 } ? Labels.Count - 1 : min + 1) : data.Max;
            if (isFullCircle) max += UnitWidth;
        }
        if (max == min) max = min + 1;

        var length = isAngle
            ? Math.Abs(chart.TotalAngle) / 360d * 2 * Math.PI * outerRadius
            : outerRadius - chart.InnerRadius;
        var maxSeparators = Math.Max(MinSeparators, length / (Math.Max(1, TextSize) * (isAngle ? 4 : 3)));
        var step = GetNiceStep(Math.Abs(max - min), maxSeparators);
        if (MinStep > 0 && (ForceStepToMin || step < MinStep)) step = MinStep;
        if (Labels is not null) step = Math.Max(1, Math.Round(step));

        if (!isAngle)
        {
            if (MaxLimit is null && max > min) max = Math.Ceiling(max / step - 1e-9) * step;
            if (MinLimit is null && min < 0) min = Math.Floor(min / step + 1e-9) * step;
        }

        Step = step;
        VisibleDataBounds = new Bounds(Math.Min(min, max), Math.Max(min, max));
        _separatorValues = GetSeparatorValues(VisibleDataBounds.Min, VisibleDataBounds.Max, step, isFullCircle);
    }

    /// <summary>Draws the separators, the labels and the name on the polar chart.</summary>
    public override void Invalidate(Chart chart)
    {
        var polar = (PolarChartEngine)chart;
        var isAngle = Orientation == PolarAxisOrientation.Angle;
        var animation = chart.GetAnimation(AnimationsSpeed, EasingFunction);
        var scaler = new PolarScaler(polar.Center, polar.InnerRadius, polar.OuterRadius,
            isAngle ? MotionMinLimit : 0, isAngle ? MotionMaxLimit : 1,
            isAngle ? 0 : MotionMinLimit, isAngle ? 1 : MotionMaxLimit,
            polar.InitialRotation, polar.TotalAngle, isAngle && IsInverted, !isAngle && IsInverted);

        var separatorsPaint = ShowSeparatorLines ? Resolve(ref _separatorsPaint, LiveCharts.DefaultLineColor, PaintStyle.Stroke) : null;
        var labelsPaint = Resolve(ref _labelsPaint, LiveCharts.DefaultTextColor, PaintStyle.Fill);
        var namePaint = Resolve(ref _namePaint, LiveCharts.DefaultTextColor, PaintStyle.Fill);
        Register(chart, separatorsPaint, -1);
        Register(chart, labelsPaint, 1000);
        Register(chart, namePaint, 1000);

        var drawn = new HashSet<double>();
        foreach (var value in _separatorValues)
        {
            _ = drawn.Add(value);
            if (!_separators.TryGetValue(value, out var visuals)) _separators[value] = visuals = new SeparatorVisuals();

            if (separatorsPaint is null) { visuals.Line = null; visuals.Arc = null; }
            else if (isAngle)
            {
                var isNew = visuals.Line is null;
                var line = visuals.Line ??= new TLine();
                var degrees = scaler.GetAngle(value);
                var p0 = scaler.ToPixelsAt(degrees, polar.InnerRadius);
                var p1 = scaler.ToPixelsAt(degrees, polar.OuterRadius);
                Place(line, animation, isNew, () => { line.X = p0.X; line.Y = p0.Y; line.X1 = p1.X; line.Y1 = p1.Y; });
                separatorsPaint.AddGeometryToPaintTask(chart.Canvas, line);
            }
            else
            {
                var isNew = visuals.Arc is null;
                var arc = visuals.Arc ??= new TPath();
                var radius = scaler.GetRadius(value);
                Place(arc, animation, isNew, () => SetArc(arc, scaler, radius, animation));
                separatorsPaint.AddGeometryToPaintTask(chart.Canvas, arc);
            }

            if (labelsPaint is null) { visuals.Label = null; continue; }
            var isNewLabel = visuals.Label is null;
            var label = visuals.Label ??= new TText();
            SetLabelStyle(label, value);
            var location = isAngle ? GetAngleLabelLocation(label, scaler.GetAngle(value), scaler) : scaler.ToPixelsAt(polar.InitialRotation + LabelsAngle, scaler.GetRadius(value));
            Place(label, animation, isNewLabel, () => { label.X = location.X; label.Y = location.Y; });
            labelsPaint.AddGeometryToPaintTask(chart.Canvas, label);
        }

        foreach (var stale in _separators.Keys.Where(k => !drawn.Contains(k)).ToArray())
        {
            var visuals = _separators[stale];
            foreach (var g in new DrawnGeometry?[] { visuals.Line, visuals.Arc, visuals.Label })
            {
                if (g is null) continue;
                g.SetTransition(animation);
                g.Opacity = 0;
                g.RemoveOnCompleted = true;
            }
            _ = _separators.Remove(stale);
        }

        var nameSize = GetNameLabelSize(chart);
        if (namePaint is null || nameSize.Height == 0) { _nameGeometry = null; return; }
        var isNewName = _nameGeometry is null;
        var name = _nameGeometry ??= new TText();
        name.Text = Name!;
        name.TextSize = (float)NameTextSize;
        name.Padding = NamePadding;
        name.HorizontalAlign = Align.Middle;
        name.VerticalAlign = Align.Middle;
        var nameY = isAngle ? nameSize.Height / 2f : chart.ControlSize.Height - nameSize.Height / 2f;
        Place(name, animation, isNewName, () => { name.X = chart.ControlSize.Width / 2f; name.Y = nameY; });
        namePaint.AddGeometryToPaintTask(chart.Canvas, name);
    }

    /// <inheritdoc/>
    protected internal override Paint?[] GetPaintTasks() => [_separatorsPaint, _labelsPaint, _namePaint];

    /// <summary>Gets the text of the label of a value: from <see cref="Labels"/> when set, else from <see cref="Labeler"/>.</summary>
    protected string GetLabelText(double value)
    {
        if (Labels is null) return Labeler(value);
        var index = (int)Math.Round(value);
        return Math.Abs(value - index) < 1e-9 && index >= 0 && index < Labels.Count ? Labels[index] : string.Empty;
    }

    /// <summary>Gets a step of 1, 2 or 5 times a power of ten that cuts the range into at most the given count of pieces.</summary>
    internal static double GetNiceStep(double range, double maxSeparators)
    {
        if (range <= 0 || double.IsNaN(range) || double.IsInfinity(range)) return 1;
        var raw = range / Math.Max(1, maxSeparators);
        var magnitude = Math.Pow(10, Math.Floor(Math.Log10(raw)));
        var n = raw / magnitude;
        return (n <= 1 ? 1 : n <= 2 ? 2 : n <= 5 ? 5 : 10) * magnitude;
    }

    private double[] GetSeparatorValues(double min, double max, double step, bool isFullCircle)
    {
        const double tolerance = 1e-9;
        var values = new List<double>();
        if (CustomSeparators is not null)
        {
            values.AddRange(CustomSeparators.Where(v => v >= min - tolerance && v <= max + tolerance));
        }
        else
        {
            var start = Math.Ceiling(min / step - tolerance) * step;
            for (var i = 0; i < 1000; i++)
            {
                var v = Math.Round(start + i * step, 10);
                if (v > max + tolerance * Math.Max(1, Math.Abs(max))) break;
                values.Add(v);
            }
        }
        if (isFullCircle) values.RemoveAll(v => Math.Abs(v - max) < tolerance * Math.Max(1, Math.Abs(max)));
        return values.Distinct().ToArray();
    }

    private TText CreateLabel(double value)
    {
        var label = new TText();
        SetLabelStyle(label, value);
        return label;
    }

    private void SetLabelStyle(TText label, double value)
    {
        label.Text = GetLabelText(value);
        label.TextSize = (float)TextSize;
        label.Padding = LabelsPadding;
        label.Background = LabelsBackground;
        label.RotateTransform = (float)LabelsRotation;
        label.HorizontalAlign = LabelsHorizontalAlignment;
        label.VerticalAlign = LabelsVerticalAlignment;
    }

    // the label's box stands just outside the circle of radius Ro, centred on the separator's direction
    private LvcPoint GetAngleLabelLocation(TText label, double degrees, PolarScaler scaler)
    {
        var size = label.Measure();
        var a = degrees * Math.PI / 180d;
        var distance = Ro + (Math.Abs(Math.Cos(a)) * size.Width + Math.Abs(Math.Sin(a)) * size.Height) / 2d;
        return scaler.ToPixelsAt(degrees, distance);
    }

    // an arc of the given radius over the chart's angle span, as cubic bezier pieces of at most 90 degrees
    private static void SetArc(TPath path, PolarScaler scaler, float radius, Animation animation)
    {
        var total = scaler.TotalAngle;
        var pieces = Math.Max(1, (int)Math.Ceiling(Math.Abs(total) / 90d - 1e-9));
        while (path.Commands.Count > pieces + 1) path.Commands.RemoveLast();
        var isNew = new bool[pieces + 1];
        for (var i = path.Commands.Count; i <= pieces; i++)
        {
            _ = path.Commands.AddLast(new Segment { Id = i });
            isNew[i] = true;
        }

        var sweep = total / pieces * Math.PI / 180d;
        var handleLength = 4d / 3d * Math.Tan(sweep / 4d) * radius;
        var index = 0;
        var a0 = scaler.InitialRotation * Math.PI / 180d;
        var c = scaler.Center;
        foreach (var segment in path.Commands)
        {
            var a1 = a0 + (index == 0 ? 0 : sweep);
            var start = index == 0 ? a1 : a0;
            var x0 = c.X + Math.Cos(start) * radius;
            var y0 = c.Y + Math.Sin(start) * radius;
            var x3 = c.X + Math.Cos(a1) * radius;
            var y3 = c.Y + Math.Sin(a1) * radius;
            var handle = index == 0 ? 0 : handleLength;
            segment.SetTransition(animation);
            segment.Xi = (float)(x0 - Math.Sin(start) * handle);
            segment.Yi = (float)(y0 + Math.Cos(start) * handle);
            segment.Xm = (float)(x3 + Math.Sin(a1) * handle);
            segment.Ym = (float)(y3 - Math.Cos(a1) * handle);
            segment.Xj = (float)x3;
            segment.Yj = (float)y3;
            if (isNew[index]) segment.CompleteTransition();
            a0 = a1;
            index++;
        }
    }

    // a new shape lands where it goes and fades in; a known one moves there
    private static void Place(DrawnGeometry geometry, Animation animation, bool isNew, Action setTarget)
    {
        geometry.RemoveOnCompleted = false;
        geometry.SetTransition(animation);
        setTarget();
        if (isNew)
        {
            geometry.Opacity = 0;
            geometry.CompleteTransition();
        }
        geometry.Opacity = 1;
    }

    private static void Register(Chart chart, Paint? paint, double zIndex)
    {
        if (paint is null) return;
        paint.ZIndex = zIndex;
        chart.Canvas.AddDrawableTask(paint);
    }

    private static Paint? Resolve(ref Paint? field, LvcColor color, PaintStyle style)
    {
        if (!ReferenceEquals(field, Paint.Default)) return field;
        var paint = LiveCharts.DefaultPaint(color, style, 1f);
        if (paint is null) return null;
        paint.IsStroke = style.HasFlag(PaintStyle.Stroke);
        paint.IsFill = style.HasFlag(PaintStyle.Fill);
        field = paint;
        return paint;
    }

    private static string DefaultLabeler(double value) => Math.Round(value, 2).ToString(CultureInfo.CurrentCulture);

    private sealed class SeparatorVisuals
    {
        public TText? Label;
        public TLine? Line;
        public TPath? Arc;
    }
}

/// <summary>What the polar engine asks of its axes while it lays the chart out.</summary>
internal interface IPolarAxisLayout
{
    /// <summary>Gets whether the axis runs the other way.</summary>
    bool IsInverted { get; }

    /// <summary>Gets the values of the separators at the last measure.</summary>
    IReadOnlyList<double> SeparatorValues { get; }

    /// <summary>Computes the limits, the step and the separators for a circle of the given radius.</summary>
    void MeasureLimits(PolarChartEngine chart, float outerRadius);

    /// <summary>Measures the largest label the axis shows.</summary>
    LvcSize GetPossibleSize(Chart chart);

    /// <summary>Measures the name.</summary>
    LvcSize GetNameLabelSize(Chart chart);
}
