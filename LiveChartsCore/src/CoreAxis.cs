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
/// What the cartesian engine reads from an axis beyond <see cref="ICartesianAxis"/>.
/// </summary>
internal interface ICoreAxis
{
    /// <summary>Gets the base of the logarithm; null when the axis is linear.</summary>
    double? LogBase { get; }

    /// <summary>Gets whether the name shares the labels' band.</summary>
    bool InLineNamePlacement { get; }
}

/// <summary>
/// The logic of a cartesian axis: its range, step, labels, separators, ticks, name and crosshair,
/// drawn with the backend's text and line geometries.
/// </summary>
/// <typeparam name="TTextGeometry">The geometry of labels and the name.</typeparam>
/// <typeparam name="TLineGeometry">The geometry of separators and ticks.</typeparam>
public abstract class CoreAxis<TTextGeometry, TLineGeometry> : ChartElement, ICartesianAxis, ICoreAxis
    where TTextGeometry : BaseLabelGeometry, new()
    where TLineGeometry : BaseLineGeometry, new()
{
    private const int NameSlot = 0, LabelsSlot = 1, SeparatorsSlot = 2, SubseparatorsSlot = 3, TicksSlot = 4,
        SubticksSlot = 5, ZeroSlot = 6, CrosshairSlot = 7, CrosshairLabelsSlot = 8;
    private const float TickLength = 5f, SubtickLength = 3f;

    private readonly Paint?[] _paints = [Paint.Default, Paint.Default, Paint.Default, null, null, null, null, null, null];
    private readonly Paint?[] _themed = new Paint?[9];
    private readonly Dictionary<double, AxisVisual> _visuals = [];
    private readonly LimitsMotion _motion = new();
    private string? _name;
    private double _nameTextSize = 20;
    private Padding _namePadding = new(5);
    private Align? _labelsAlignment;
    private Padding _padding = new(3);
    private float _labelsDensity = 0.85f;
    private Func<double, string> _labeler = DefaultLabeler;
    private double _minStep;
    private bool _forceStepToMin;
    private int _minSeparators;
    private double? _minLimit;
    private double? _maxLimit;
    private double _unitWidth = 1;
    private AxisPosition _position;
    private double _labelsRotation;
    private double _textSize = 16;
    private IList<string>? _labels;
    private bool _showSeparatorLines = true;
    private IEnumerable<double>? _customSeparators;
    private bool _isInverted;
    private bool _separatorsAtCenter = true;
    private bool _ticksAtCenter = true;
    private int _subseparatorsCount = 3;
    private bool _drawTicksPath;
    private LvcColor? _crosshairLabelsBackground;
    private Padding _crosshairPadding = new(8);
    private bool _crosshairSnapEnabled;
    private TimeSpan? _animationsSpeed;
    private Func<float, float>? _easingFunction;
    private double? _minZoomDelta;
    private double _bouncingDistance;
    private bool _inLineNamePlacement;
    private IEnumerable<ICartesianAxis>? _sharedWith;
    private double? _logBase;
    private double _stepUnit = 1;
    private bool _hasLimitsMotion;
    private Func<long> _clock = () => Environment.TickCount64;
    private Scaler? _previousScaler;
    private TTextGeometry? _nameGeometry;
    private TLineGeometry? _zeroLine;
    private TLineGeometry? _ticksPath;
    private TLineGeometry? _crosshairLine;
    private TTextGeometry? _crosshairLabel;
    private LvcSize _labelsBand;
    private LvcSize _nameSize;

    /// <summary>Formats a value with up to ten significant digits in the current culture.</summary>
    public static Func<double, string> DefaultLabeler { get; } = value => value.ToString("G10", CultureInfo.CurrentCulture);

    /// <summary>Gets or sets the name shown beside the axis; null shows none.</summary>
    public string? Name { get => _name; set => SetProperty(ref _name, value); }

    /// <summary>Gets or sets the text size of the name.</summary>
    public double NameTextSize { get => _nameTextSize; set => SetProperty(ref _nameTextSize, value); }

    /// <summary>Gets or sets the space around the name.</summary>
    public Padding NamePadding { get => _namePadding; set => SetProperty(ref _namePadding, value); }

    /// <summary>Gets or sets how labels align to their value; null uses the side's natural alignment.</summary>
    public Align? LabelsAlignment { get => _labelsAlignment; set => SetProperty(ref _labelsAlignment, value); }

    /// <summary>Gets or sets the space around the labels.</summary>
    public Padding Padding { get => _padding; set => SetProperty(ref _padding, value); }

    /// <summary>Gets or sets the share (0 to 1) of the axis length labels may fill; lower shows fewer labels.</summary>
    public float LabelsDensity { get => _labelsDensity; set => SetProperty(ref _labelsDensity, value); }

    /// <inheritdoc/>
    public Func<double, string> Labeler { get => _labeler; set => SetProperty(ref _labeler, value ?? DefaultLabeler); }

    /// <summary>Gets or sets the smallest step between separators; 0 sets none.</summary>
    public double MinStep { get => _minStep; set => SetProperty(ref _minStep, value); }

    /// <summary>Gets or sets whether the step is always <see cref="MinStep"/>.</summary>
    public bool ForceStepToMin { get => _forceStepToMin; set => SetProperty(ref _forceStepToMin, value); }

    /// <summary>Gets or sets the fewest intervals the range is cut into, however little room there is.</summary>
    public int MinSeparators { get => _minSeparators; set => SetProperty(ref _minSeparators, value); }

    /// <inheritdoc/>
    public double? MinLimit { get => _minLimit; set => SetProperty(ref _minLimit, value); }

    /// <inheritdoc/>
    public double? MaxLimit { get => _maxLimit; set => SetProperty(ref _maxLimit, value); }

    /// <inheritdoc/>
    public double UnitWidth { get => _unitWidth; set => SetProperty(ref _unitWidth, value); }

    /// <inheritdoc/>
    public AxisPosition Position { get => _position; set => SetProperty(ref _position, value); }

    /// <summary>Gets or sets the rotation of the labels, in degrees.</summary>
    public double LabelsRotation { get => _labelsRotation; set => SetProperty(ref _labelsRotation, value); }

    /// <summary>Gets or sets the text size of the labels.</summary>
    public double TextSize { get => _textSize; set => SetProperty(ref _textSize, value); }

    /// <inheritdoc/>
    public IList<string>? Labels { get => _labels; set => SetProperty(ref _labels, value); }

    /// <summary>Gets or sets whether separator lines are drawn.</summary>
    public bool ShowSeparatorLines { get => _showSeparatorLines; set => SetProperty(ref _showSeparatorLines, value); }

    /// <summary>Gets or sets the values separators stand at; null computes them from the step.</summary>
    public IEnumerable<double>? CustomSeparators { get => _customSeparators; set => SetProperty(ref _customSeparators, value); }

    /// <inheritdoc/>
    public bool IsInverted { get => _isInverted; set => SetProperty(ref _isInverted, value); }

    /// <summary>Gets or sets whether separators stand at the values (true) or half a unit aside, between points.</summary>
    public bool SeparatorsAtCenter { get => _separatorsAtCenter; set => SetProperty(ref _separatorsAtCenter, value); }

    /// <summary>Gets or sets whether ticks stand at the values (true) or half a unit aside, between points.</summary>
    public bool TicksAtCenter { get => _ticksAtCenter; set => SetProperty(ref _ticksAtCenter, value); }

    /// <summary>Gets or sets the paint of the name; null draws no name.</summary>
    public Paint? NamePaint { get => _paints[NameSlot]; set => SetPaintProperty(ref _paints[NameSlot], value, PaintStyle.Fill); }

    /// <summary>Gets or sets the paint of the labels; null draws no labels.</summary>
    public Paint? LabelsPaint { get => _paints[LabelsSlot]; set => SetPaintProperty(ref _paints[LabelsSlot], value, PaintStyle.Fill); }

    /// <summary>Gets or sets the paint of the separator lines; null draws none.</summary>
    public Paint? SeparatorsPaint { get => _paints[SeparatorsSlot]; set => SetPaintProperty(ref _paints[SeparatorsSlot], value, PaintStyle.Stroke); }

    /// <summary>Gets or sets the paint of the lines between separators; null draws none.</summary>
    public Paint? SubseparatorsPaint { get => _paints[SubseparatorsSlot]; set => SetPaintProperty(ref _paints[SubseparatorsSlot], value, PaintStyle.Stroke); }

    /// <summary>Gets or sets how many subseparators stand between two separators.</summary>
    public int SubseparatorsCount { get => _subseparatorsCount; set => SetProperty(ref _subseparatorsCount, value); }

    /// <summary>Gets or sets whether the axis line is drawn with <see cref="TicksPaint"/>.</summary>
    public bool DrawTicksPath { get => _drawTicksPath; set => SetProperty(ref _drawTicksPath, value); }

    /// <summary>Gets or sets the paint of the ticks; null draws none.</summary>
    public Paint? TicksPaint { get => _paints[TicksSlot]; set => SetPaintProperty(ref _paints[TicksSlot], value, PaintStyle.Stroke); }

    /// <summary>Gets or sets the paint of the ticks between separators; null draws none.</summary>
    public Paint? SubticksPaint { get => _paints[SubticksSlot]; set => SetPaintProperty(ref _paints[SubticksSlot], value, PaintStyle.Stroke); }

    /// <summary>Gets or sets the paint of the line at zero; null draws none.</summary>
    public Paint? ZeroPaint { get => _paints[ZeroSlot]; set => SetPaintProperty(ref _paints[ZeroSlot], value, PaintStyle.Stroke); }

    /// <summary>Gets or sets the paint of the crosshair line; null draws no crosshair.</summary>
    public Paint? CrosshairPaint { get => _paints[CrosshairSlot]; set => SetPaintProperty(ref _paints[CrosshairSlot], value, PaintStyle.Stroke); }

    /// <summary>Gets or sets the paint of the crosshair label; null draws none.</summary>
    public Paint? CrosshairLabelsPaint { get => _paints[CrosshairLabelsSlot]; set => SetPaintProperty(ref _paints[CrosshairLabelsSlot], value, PaintStyle.Fill); }

    /// <summary>Gets or sets the color behind the crosshair label.</summary>
    public LvcColor? CrosshairLabelsBackground { get => _crosshairLabelsBackground; set => SetProperty(ref _crosshairLabelsBackground, value); }

    /// <summary>Gets or sets the space around the crosshair label.</summary>
    public Padding CrosshairPadding { get => _crosshairPadding; set => SetProperty(ref _crosshairPadding, value); }

    /// <summary>Gets or sets whether the crosshair snaps to the closest hovered point.</summary>
    public bool CrosshairSnapEnabled { get => _crosshairSnapEnabled; set => SetProperty(ref _crosshairSnapEnabled, value); }

    /// <summary>Gets or sets how long the axis animates; null follows the chart.</summary>
    public TimeSpan? AnimationsSpeed { get => _animationsSpeed; set => SetProperty(ref _animationsSpeed, value); }

    /// <summary>Gets or sets the easing of the axis' animations; null follows the chart.</summary>
    public Func<float, float>? EasingFunction { get => _easingFunction; set => SetProperty(ref _easingFunction, value); }

    /// <summary>Gets or sets the smallest range zooming may reach; null lets the view decide.</summary>
    public double? MinZoomDelta { get => _minZoomDelta; set => SetProperty(ref _minZoomDelta, value); }

    /// <summary>Gets or sets how far, in chart values, panning may go past the data before bouncing back.</summary>
    public double BouncingDistance { get => _bouncingDistance; set => SetProperty(ref _bouncingDistance, value); }

    /// <summary>Gets or sets whether the name stands in line with the labels (unrotated) instead of in its own band.</summary>
    public bool InLineNamePlacement { get => _inLineNamePlacement; set => SetProperty(ref _inLineNamePlacement, value); }

    /// <inheritdoc/>
    public IEnumerable<ICartesianAxis>? SharedWith { get => _sharedWith; set => SetProperty(ref _sharedWith, value); }

    /// <inheritdoc/>
    public float Xo { get; set; }

    /// <inheritdoc/>
    public float Yo { get; set; }

    /// <inheritdoc/>
    public LvcSize Size { get; set; }

    /// <inheritdoc/>
    public LvcRectangle LabelsDesiredSize { get; set; }

    /// <inheritdoc/>
    public LvcSize PossibleMaxLabelSize { get; private set; }

    /// <inheritdoc/>
    public LvcRectangle NameDesiredSize { get; set; }

    /// <inheritdoc/>
    public Bounds DataBounds { get; private set; } = new();

    /// <inheritdoc/>
    public Bounds VisibleDataBounds { get; private set; } = new();

    /// <summary>Gets the smallest value shown, moving to the limit over the axis' animation (timed by the chart's canvas clock).</summary>
    public double MotionMinLimit
    {
        get
        {
            _motion.CurrentTime = _clock();
            return _motion.Min.GetMovement(_motion);
        }
    }

    /// <summary>Gets the largest value shown, moving to the limit over the axis' animation (timed by the chart's canvas clock).</summary>
    public double MotionMaxLimit
    {
        get
        {
            _motion.CurrentTime = _clock();
            return _motion.Max.GetMovement(_motion);
        }
    }

    /// <inheritdoc/>
    public AxisOrientation Orientation { get; private set; }

    double? ICoreAxis.LogBase => _logBase;

    /// <summary>
    /// Gets or sets the unit nice steps are counted in (1 for numbers, a time span's ticks for time axes):
    /// the step is 1, 2 or 5 times a power of ten of this unit.
    /// </summary>
    protected double StepUnit { get => _stepUnit; set => _stepUnit = value > 0 ? value : 1; }

    /// <summary>Raised when a chart starts measuring the axis.</summary>
    public event Action<Chart, ICartesianAxis>? MeasureStarted;

    /// <inheritdoc/>
    public void OnMeasureStarted(Chart chart, AxisOrientation orientation)
    {
        Orientation = orientation;
        DataBounds = new Bounds();
        VisibleDataBounds = new Bounds();
        MeasureStarted?.Invoke(chart, this);
    }

    /// <inheritdoc/>
    public void SetLogBase(double newBase) => _logBase = newBase > 0 && newBase != 1 ? newBase : null;

    /// <inheritdoc/>
    public AxisLimit GetLimits()
    {
        var (min, max) = GetRange();
        return new AxisLimit(min, max, DataBounds.Min, DataBounds.Max);
    }

    /// <summary>
    /// Sets the limits shown. A range narrower than <paramref name="step"/> (when positive) widens
    /// around its centre to it; with <paramref name="propagateShared"/> the shared axes take the same
    /// limits; with <paramref name="notify"/> the change is told (so views update).
    /// </summary>
    public void SetLimits(double min, double max, double step, bool propagateShared, bool notify)
    {
        if (max < min) (min, max) = (max, min);
        if (step > 0 && max - min < step)
        {
            var c = (min + max) / 2;
            (min, max) = (c - step / 2, c + step / 2);
        }
        if (notify)
        {
            MinLimit = min;
            MaxLimit = max;
        }
        else
        {
            _minLimit = min;
            _maxLimit = max;
        }
        if (!propagateShared || SharedWith is null) return;
        foreach (var axis in SharedWith)
            if (!ReferenceEquals(axis.ChartElementSource, this)) axis.SetLimits(min, max, step, false, notify);
    }

    /// <inheritdoc/>
    public LvcSize GetNameLabelSize(Chart chart)
    {
        if (string.IsNullOrEmpty(Name) || NamePaint is null) return _nameSize = new LvcSize(0, 0);
        var s = MeasureText(Name!, NameTextSize, 0, ActivePaint(NameSlot));
        var w = s.Width + NamePadding.Left + NamePadding.Right;
        var h = s.Height + NamePadding.Top + NamePadding.Bottom;
        return _nameSize = Orientation == AxisOrientation.Y && !InLineNamePlacement ? new LvcSize(h, w) : new LvcSize(w, h);
    }

    /// <inheritdoc/>
    public LvcSize GetPossibleSize(Chart chart)
    {
        if (LabelsPaint is null)
        {
            PossibleMaxLabelSize = new LvcSize(0, 0);
            return _labelsBand = new LvcSize(0, 0);
        }
        var (min, max) = GetRange();
        IEnumerable<string> samples = Labels is { Count: > 0 } labels
            ? labels
            : [Labeler(min), Labeler(max), Labeler((min + max) / 2)];
        float w = 0, h = 0;
        foreach (var text in samples)
        {
            var s = MeasureText(text, TextSize, LabelsRotation, ActivePaint(LabelsSlot));
            w = Math.Max(w, s.Width);
            h = Math.Max(h, s.Height);
        }
        PossibleMaxLabelSize = new LvcSize(w, h);
        return _labelsBand = Orientation == AxisOrientation.Y
            ? new LvcSize(w + Padding.Left + Padding.Right, h)
            : new LvcSize(w, h + Padding.Top + Padding.Bottom);
    }

    /// <summary>Gets the text a value is labelled with: its entry in <see cref="Labels"/>, else the <see cref="Labeler"/>'s text.</summary>
    public string GetLabelText(double value)
    {
        if (Labels is null) return Labeler(value);
        var i = (int)Math.Round(value);
        return i >= 0 && i < Labels.Count ? Labels[i] : string.Empty;
    }

    /// <summary>
    /// Gets the step between separators for a range shown over a length in pixels: as many labels as
    /// <see cref="LabelsDensity"/> lets fit (at least <see cref="MinSeparators"/> intervals), rounded up
    /// to 1, 2 or 5 times a power of ten of <see cref="StepUnit"/>, then held to <see cref="MinStep"/>.
    /// Logarithmic axes step in exponents; axes with <see cref="Labels"/> in whole indices.
    /// </summary>
    public double GetStep(double min, double max, float length)
    {
        var label = Orientation == AxisOrientation.Y
            ? PossibleMaxLabelSize.Height + Padding.Top + Padding.Bottom
            : PossibleMaxLabelSize.Width + Padding.Left + Padding.Right;
        if (label < 1) label = (float)TextSize;
        var count = Math.Max(1, (int)Math.Floor(length * LabelsDensity / label));
        count = Math.Max(count, MinSeparators);
        var unit = _logBase is null ? StepUnit : 1;
        var range = _logBase is double b ? Math.Log(max, b) - Math.Log(min, b) : max - min;
        var step = Nice(range / count / unit) * unit;
        if (_logBase is not null || Labels is not null) step = Math.Max(1, Math.Ceiling(step));
        if (MinStep > 0 && (ForceStepToMin || step < MinStep)) step = MinStep;
        return step;
    }

    /// <summary>Gets the values separators and labels stand at within the range.</summary>
    public IEnumerable<double> GetSeparatorValues(double min, double max, double step)
    {
        var eps = Math.Abs(max - min) * 1e-9;
        if (CustomSeparators is not null)
        {
            foreach (var v in CustomSeparators)
                if (v >= min - eps && v <= max + eps) yield return v;
            yield break;
        }
        if (step <= 0 || double.IsNaN(step)) yield break;
        if (_logBase is double b)
        {
            var e0 = Math.Ceiling(Math.Round(Math.Log(min, b), 9) / step) * step;
            var last = Math.Round(Math.Log(max, b), 9);
            for (var i = 0; i < 10000 && e0 + i * step <= last; i++) yield return Math.Pow(b, e0 + i * step);
            yield break;
        }
        var digits = Math.Clamp(2 - (int)Math.Floor(Math.Log10(step)), 0, 15);
        var start = Math.Ceiling(Math.Round(min / step, 9)) * step;
        for (var i = 0; i < 10000; i++)
        {
            var v = Math.Round(start + i * step, digits);
            if (v > max + eps) yield break;
            yield return v;
        }
    }

    /// <inheritdoc/>
    public override void Invalidate(Chart chart)
    {
        var engine = (CartesianChartEngine)chart;
        var scaler = engine.GetScaler(this);
        var (min, max) = GetRange();
        var isX = Orientation == AxisOrientation.X;
        var dm = new LvcRectangle(chart.DrawMarginLocation, chart.DrawMarginSize);
        var step = GetStep(min, max, isX ? dm.Width : dm.Height);
        var animation = chart.GetAnimation(AnimationsSpeed, EasingFunction);

        _motion.Min.Animation = _motion.Max.Animation = animation;
        _clock = () => chart.Canvas.Clock?.Invoke() ?? Environment.TickCount64;
        _motion.CurrentTime = _clock();
        _motion.Min.SetMovement(min, _motion);
        _motion.Max.SetMovement(max, _motion);
        if (!_hasLimitsMotion)
        {
            _motion.Min.Finish();
            _motion.Max.Finish();
        }
        _hasLimitsMotion = true;

        var labelsPaint = Prepare(chart, LabelsSlot, dm, false);
        var separatorsPaint = ShowSeparatorLines ? Prepare(chart, SeparatorsSlot, dm, true) : Hide(chart, SeparatorsSlot);
        var subseparatorsPaint = ShowSeparatorLines ? Prepare(chart, SubseparatorsSlot, dm, true) : Hide(chart, SubseparatorsSlot);
        var from = _previousScaler ?? scaler;
        var ticksPaint = Prepare(chart, TicksSlot, dm, false);
        var subticksPaint = Prepare(chart, SubticksSlot, dm, false);
        var zeroPaint = Prepare(chart, ZeroSlot, dm, true);
        var namePaint = Prepare(chart, NameSlot, dm, false);
        var subCount = subseparatorsPaint is null && subticksPaint is null ? 0 : Math.Max(0, SubseparatorsCount);

        var seen = new HashSet<double>();
        foreach (var value in GetSeparatorValues(min, max, step))
        {
            if (!seen.Add(value)) continue;
            if (!_visuals.TryGetValue(value, out var visual)) _visuals[value] = visual = new AxisVisual();
            var text = GetLabelText(value);
            if (text.Length == 0 && visual.Label is not null) Leave(visual.Label);
            visual.Label = Place(chart, text.Length == 0 ? null : labelsPaint, text.Length == 0 ? null : visual.Label, from, scaler, animation,
                (g, s) => PlaceLabel(g, s.ToPixels(value), text));
            var sepOffset = SeparatorsAtCenter ? 0 : UnitWidth / 2;
            visual.Separator = Place(chart, separatorsPaint, visual.Separator, from, scaler, animation,
                (g, s) => PlaceSeparator(g, s.ToPixels(value + sepOffset), dm));
            var tickOffset = TicksAtCenter ? 0 : UnitWidth / 2;
            visual.Tick = Place(chart, ticksPaint, visual.Tick, from, scaler, animation,
                (g, s) => PlaceTick(g, s.ToPixels(value + tickOffset), TickLength));
            visual.Subseparators = Resize(chart, visual.Subseparators, subseparatorsPaint is null ? 0 : subCount, subseparatorsPaint);
            visual.Subticks = Resize(chart, visual.Subticks, subticksPaint is null ? 0 : subCount, subticksPaint);
            for (var k = 0; k < subCount; k++)
            {
                var sub = SubValue(value, step, (k + 1d) / (subCount + 1));
                var inRange = sub <= max;   // past the last separator nothing is drawn
                if (visual.Subseparators.Length > 0)
                    visual.Subseparators[k] = Place(chart, inRange ? subseparatorsPaint : null,
                        inRange ? visual.Subseparators[k] : Remove(visual.Subseparators[k], subseparatorsPaint, chart), from, scaler, animation,
                        (g, s) => PlaceSeparator(g, s.ToPixels(sub + sepOffset), dm))!;
                if (visual.Subticks.Length > 0)
                    visual.Subticks[k] = Place(chart, inRange ? subticksPaint : null,
                        inRange ? visual.Subticks[k] : Remove(visual.Subticks[k], subticksPaint, chart), from, scaler, animation,
                        (g, s) => PlaceTick(g, s.ToPixels(sub + tickOffset), SubtickLength))!;
            }
        }
        foreach (var pair in _visuals.Where(p => !seen.Contains(p.Key)).ToArray())
        {
            var value = pair.Key;
            var v = pair.Value;
            var sepOffset = SeparatorsAtCenter ? 0 : UnitWidth / 2;
            if (v.Label is not null) { PlaceLabel(v.Label, scaler.ToPixels(value), v.Label.Text); Leave(v.Label); }
            if (v.Separator is not null) { PlaceSeparator(v.Separator, scaler.ToPixels(value + sepOffset), dm); Leave(v.Separator); }
            if (v.Tick is not null) { PlaceTick(v.Tick, scaler.ToPixels(value), TickLength); Leave(v.Tick); }
            foreach (var g in (v.Subseparators ?? []).Concat(v.Subticks ?? []).Where(g => g is not null)) Leave(g);
            _ = _visuals.Remove(value);
        }

        _zeroLine = _logBase is null && min <= 0 && max >= 0
            ? Place(chart, zeroPaint, _zeroLine, from, scaler, animation, (g, s) => PlaceSeparator(g, s.ToPixels(0), dm))
            : Remove(_zeroLine, zeroPaint, chart);
        _ticksPath = DrawTicksPath
            ? Place(chart, ticksPaint, _ticksPath, scaler, scaler, animation, (g, _) => PlaceAxisLine(g, dm))
            : Remove(_ticksPath, ticksPaint, chart);
        _nameGeometry = string.IsNullOrEmpty(Name)
            ? Remove(_nameGeometry, namePaint, chart)
            : Place(chart, namePaint, _nameGeometry, scaler, scaler, animation, (g, _) => PlaceName(g, dm));
        _previousScaler = scaler;
    }

    /// <summary>Draws the crosshair line and label at the pointer (snapped to the closest hovered point when enabled).</summary>
    public void InvalidateCrosshair(Chart chart, LvcPoint pointerPosition)
    {
        var dm = new LvcRectangle(chart.DrawMarginLocation, chart.DrawMarginSize);
        var linePaint = Prepare(chart, CrosshairSlot, dm, true);
        if (linePaint is null || !dm.Contains(pointerPosition) || chart is not CartesianChartEngine engine)
        {
            ClearCrosshair(chart);
            return;
        }
        var isX = Orientation == AxisOrientation.X;
        var scaler = engine.GetScaler(this);
        var pixel = isX ? pointerPosition.X : pointerPosition.Y;
        var value = scaler.ToChartValues(pixel);
        if (CrosshairSnapEnabled)
        {
            var values = chart.HoveredPoints.Select(p => isX ? p.SecondaryValue : p.PrimaryValue).ToArray();
            if (values.Length > 0)
            {
                value = values.OrderBy(v => Math.Abs(scaler.ToPixels(v) - pixel)).First();
                pixel = scaler.ToPixels(value);
            }
        }
        _crosshairLine ??= new TLineGeometry();
        PlaceSeparator(_crosshairLine, pixel, dm);
        linePaint.AddGeometryToPaintTask(chart.Canvas, _crosshairLine);

        var labelPaint = Prepare(chart, CrosshairLabelsSlot, dm, false);
        if (labelPaint is not null)
        {
            _crosshairLabel ??= new TTextGeometry();
            _crosshairLabel.Background = CrosshairLabelsBackground ?? LvcColor.Empty;
            _crosshairLabel.Padding = CrosshairPadding;
            PlaceLabel(_crosshairLabel, pixel, Labels is null ? Labeler(value) : GetLabelText(value));
            labelPaint.AddGeometryToPaintTask(chart.Canvas, _crosshairLabel);
        }
        chart.Canvas.Invalidate();
    }

    /// <inheritdoc/>
    public void ClearCrosshair(Chart chart)
    {
        foreach (var slot in new[] { CrosshairSlot, CrosshairLabelsSlot })
        {
            var paint = ActivePaint(slot);
            if (paint is null) continue;
            if (_crosshairLine is not null) paint.RemoveGeometryFromPaintTask(chart.Canvas, _crosshairLine);
            if (_crosshairLabel is not null) paint.RemoveGeometryFromPaintTask(chart.Canvas, _crosshairLabel);
        }
        chart.Canvas.Invalidate();
    }

    /// <summary>Removes the axis' drawings from the chart.</summary>
    public void Delete(Chart chart) => RemoveFromUI(chart);

    /// <inheritdoc/>
    public override void RemoveFromUI(Chart chart)
    {
        base.RemoveFromUI(chart);
        for (var i = 0; i < _themed.Length; i++)
        {
            if (_themed[i] is Paint p) chart.Canvas.RemovePaintTask(p);
            _themed[i] = null;
        }
        _visuals.Clear();
        _nameGeometry = null;
        _zeroLine = _ticksPath = _crosshairLine = null;
        _crosshairLabel = null;
        _previousScaler = null;
    }

    /// <inheritdoc/>
    protected internal override Paint?[] GetPaintTasks() => [.. Enumerable.Range(0, _paints.Length).Select(ActivePaint)];

    private Paint? ActivePaint(int slot) => ReferenceEquals(_paints[slot], Paint.Default) ? _themed[slot] : _paints[slot];

    // Resolves the paint of a slot (a themed paint for Paint.Default), puts it on the canvas with
    // its z-index and clip, and drops a themed paint the user has replaced.
    private Paint? Prepare(Chart chart, int slot, LvcRectangle dm, bool clip)
    {
        var isText = slot is NameSlot or LabelsSlot or CrosshairLabelsSlot;
        Paint? paint;
        if (ReferenceEquals(_paints[slot], Paint.Default))
        {
            paint = _themed[slot] ??= LiveCharts.DefaultPaint(
                isText ? LiveCharts.DefaultTextColor : LiveCharts.DefaultLineColor,
                isText ? PaintStyle.Fill : PaintStyle.Stroke);
        }
        else
        {
            _ = Drop(chart, slot);
            paint = _paints[slot];
        }
        if (paint is null) return null;
        if (paint.ZIndex == 0)
            paint.ZIndex = slot switch
            {
                CrosshairSlot => 1050,
                CrosshairLabelsSlot => 1051,
                SeparatorsSlot or SubseparatorsSlot or ZeroSlot => -1,
                _ => -0.9
            };
        if (clip) paint.ClipRectangle = dm;
        chart.Canvas.AddDrawableTask(paint);
        return paint;
    }

    private Paint? Hide(Chart chart, int slot)
    {
        if (ActivePaint(slot) is Paint paint) chart.Canvas.RemovePaintTask(paint);
        return Drop(chart, slot);
    }

    private Paint? Drop(Chart chart, int slot)
    {
        if (_themed[slot] is Paint themed) chart.Canvas.RemovePaintTask(themed);
        _themed[slot] = null;
        return null;
    }

    // Creates or updates one geometry: a new one starts where the value stood on the previous
    // scale (or at its target), transparent, and moves to its target; with no paint it is dropped.
    private static T? Place<T>(Chart chart, Paint? paint, T? geometry, Scaler from, Scaler to,
        Animation animation, Action<T, Scaler> place) where T : DrawnGeometry, new()
    {
        if (paint is null) return null;
        if (geometry is null)
        {
            geometry = new T();
            place(geometry, from);
            geometry.Opacity = 0;
            geometry.SetTransition(animation);
            geometry.CompleteTransition();
        }
        place(geometry, to);
        geometry.Opacity = 1;
        geometry.RemoveOnCompleted = false;
        paint.AddGeometryToPaintTask(chart.Canvas, geometry);
        return geometry;
    }

    private static void Leave(DrawnGeometry geometry)
    {
        geometry.Opacity = 0;
        geometry.RemoveOnCompleted = true;
    }

    private static T? Remove<T>(T? geometry, Paint? paint, Chart chart) where T : DrawnGeometry
    {
        if (geometry is not null && paint is not null) paint.RemoveGeometryFromPaintTask(chart.Canvas, geometry);
        return null;
    }

    private static TLineGeometry[] Resize(Chart chart, TLineGeometry[]? lines, int count, Paint? paint)
    {
        if (lines is not null && lines.Length == count) return lines;
        var resized = new TLineGeometry[count];
        if (lines is null) return resized;
        Array.Copy(lines, resized, Math.Min(count, lines.Length));
        for (var i = count; i < lines.Length; i++)
            if (lines[i] is not null) paint?.RemoveGeometryFromPaintTask(chart.Canvas, lines[i]);
        return resized;
    }

    private double SubValue(double value, double step, double fraction) =>
        _logBase is double b ? Math.Pow(b, Math.Log(value, b) + step * fraction) : value + step * fraction;

    private void PlaceLabel(TTextGeometry label, float pixel, string text)
    {
        label.Text = text;
        label.TextSize = (float)TextSize;
        label.RotateTransform = (float)LabelsRotation;
        var start = Position == AxisPosition.Start;
        if (Orientation == AxisOrientation.X)
        {
            label.X = pixel;
            label.Y = start ? Yo + Padding.Top + PossibleMaxLabelSize.Height / 2 : Yo - Padding.Bottom - PossibleMaxLabelSize.Height / 2;
            label.HorizontalAlign = LabelsAlignment ?? Align.Middle;
            label.VerticalAlign = Align.Middle;
        }
        else
        {
            label.X = start ? Xo - Padding.Right : Xo + Padding.Left;
            label.Y = pixel;
            label.HorizontalAlign = LabelsAlignment ?? (start ? Align.End : Align.Start);
            label.VerticalAlign = Align.Middle;
        }
    }

    private void PlaceSeparator(TLineGeometry line, float pixel, LvcRectangle dm)
    {
        if (Orientation == AxisOrientation.X) SetLine(line, pixel, dm.Y, pixel, dm.Y + dm.Height);
        else SetLine(line, dm.X, pixel, dm.X + dm.Width, pixel);
    }

    private void PlaceTick(TLineGeometry line, float pixel, float length)
    {
        var sign = Position == AxisPosition.Start ? 1 : -1;
        if (Orientation == AxisOrientation.X) SetLine(line, pixel, Yo, pixel, Yo + sign * length);
        else SetLine(line, Xo - sign * length, pixel, Xo, pixel);
    }

    private void PlaceAxisLine(TLineGeometry line, LvcRectangle dm)
    {
        if (Orientation == AxisOrientation.X) SetLine(line, dm.X, Yo, dm.X + dm.Width, Yo);
        else SetLine(line, Xo, dm.Y, Xo, dm.Y + dm.Height);
    }

    private void PlaceName(TTextGeometry name, LvcRectangle dm)
    {
        name.Text = Name ?? string.Empty;
        name.TextSize = (float)NameTextSize;
        name.Padding = NamePadding;
        name.HorizontalAlign = Align.Middle;
        name.VerticalAlign = Align.Middle;
        var start = Position == AxisPosition.Start;
        var isX = Orientation == AxisOrientation.X;
        name.RotateTransform = isX || InLineNamePlacement ? 0 : -90;
        if (InLineNamePlacement)
        {
            // In line: the name stands beside the plot's start, across the labels' band.
            if (isX)
            {
                name.HorizontalAlign = Align.End;
                name.X = dm.X;
                name.Y = start ? Yo + _labelsBand.Height / 2 : Yo - _labelsBand.Height / 2;
            }
            else
            {
                name.VerticalAlign = Align.End;
                name.X = start ? Xo - _labelsBand.Width / 2 : Xo + _labelsBand.Width / 2;
                name.Y = dm.Y;
            }
            return;
        }
        if (isX)
        {
            name.X = dm.X + dm.Width / 2;
            name.Y = start ? Yo + _labelsBand.Height + _nameSize.Height / 2 : Yo - _labelsBand.Height - _nameSize.Height / 2;
        }
        else
        {
            name.X = start ? Xo - _labelsBand.Width - _nameSize.Width / 2 : Xo + _labelsBand.Width + _nameSize.Width / 2;
            name.Y = dm.Y + dm.Height / 2;
        }
    }

    private static void SetLine(TLineGeometry line, float x, float y, float x1, float y1)
    {
        line.X = x;
        line.Y = y;
        line.X1 = x1;
        line.Y1 = y1;
    }

    // The range shown: the limits when set, else the data (of this axis and the ones it shares
    // with) plus the points' padding; logarithmic ranges extend to whole powers of the base.
    private (double Min, double Max) GetRange()
    {
        var data = new Bounds();
        data.AppendValue(DataBounds);
        if (SharedWith is not null)
            foreach (var axis in SharedWith)
                if (!ReferenceEquals(axis.ChartElementSource, this)) data.AppendValue(axis.DataBounds);
        double min, max;
        if (_logBase is double b)
        {
            min = data.IsEmpty || data.Min <= 0 ? 1 : Math.Pow(b, Math.Floor(Math.Round(Math.Log(data.Min, b), 9)));
            max = data.IsEmpty || data.Max <= 0 ? b : Math.Pow(b, Math.Ceiling(Math.Round(Math.Log(data.Max, b), 9)));
        }
        else if (data.IsEmpty)
        {
            (min, max) = (0, 10);
        }
        else
        {
            min = data.Min - data.PaddingMin;
            max = data.Max + data.PaddingMax;
        }
        if (MinLimit is double l) min = l;
        if (MaxLimit is double u) max = u;
        if (max < min) (min, max) = (max, min);
        if (_logBase is double logBase && min <= 0)
        {
            // a logarithm needs positive values: keep the visible decades above zero
            if (max <= 0) max = logBase;
            min = Math.Min(1, max / logBase);
        }
        if (max == min)
        {
            if (_logBase is double lb) (min, max) = (min / lb, max * lb);
            else (min, max) = (min - 1, max + 1);
        }
        return (min, max);
    }

    // Measures a text as the backend draws it (with the paint's typeface when it has one), turned by the rotation.
    private static LvcSize MeasureText(string text, double textSize, double rotation, Paint? paint)
    {
        var s = new TTextGeometry { Text = text, TextSize = (float)textSize, Paint = paint }.Measure();
        if (rotation % 180 == 0) return s;
        var r = rotation * Math.PI / 180;
        var cos = Math.Abs(Math.Cos(r));
        var sin = Math.Abs(Math.Sin(r));
        return new LvcSize(s.Width * cos + s.Height * sin, s.Width * sin + s.Height * cos);
    }

    private static double Nice(double raw)
    {
        if (raw <= 0 || double.IsNaN(raw) || double.IsInfinity(raw)) return 1;
        var magnitude = Math.Pow(10, Math.Floor(Math.Log10(raw)));
        var r = Math.Round(raw / magnitude, 9);
        return (r <= 1 ? 1 : r <= 2 ? 2 : r <= 5 ? 5 : 10) * magnitude;
    }

    private sealed class AxisVisual
    {
        public TTextGeometry? Label;
        public TLineGeometry? Separator;
        public TLineGeometry? Tick;
        public TLineGeometry[]? Subseparators;
        public TLineGeometry[]? Subticks;
    }

    private sealed class LimitsMotion : Animatable
    {
        public readonly DoubleMotionProperty Min = new();
        public readonly DoubleMotionProperty Max = new();
    }
}
