using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Events;
using LiveChartsCore.Measure;
using LiveChartsCore.Motion;
using LiveChartsCore.Painting;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.VisualElements;

namespace LiveChartsCore.SkiaSharpView.VisualElements;

/// <summary>
/// Ticks around a polar chart: a long tick with a label at each separator of the angle axis it
/// scales at (<see cref="ScalesXAt"/>), and four short ticks between each two. The ticks end
/// <see cref="OuterOffset"/> pixels inside the chart's outer radius and point to the centre; the
/// labels stand <see cref="LabelsOuterOffset"/> pixels inside it. <see cref="Rotation"/> turns them
/// around the centre, and <see cref="X"/>, <see cref="Y"/> and <see cref="Translate"/> move them.
/// </summary>
public class AngularTicksVisual : ChartElement, IInteractable, IInternalInteractable
{
    private const int MinorTicksPerStep = 4;
    private readonly List<LineGeometry> _ticks = [];
    private readonly List<LabelGeometry> _labels = [];
    private Paint? _labelsPaint = Paint.Default;
    private Paint? _stroke = Paint.Default;
    private double _outerOffset;
    private double _labelsOuterOffset = 28;
    private double _ticksLength = 8;
    private double _labelsSize = 12;
    private Func<double, string> _labeler = v => Math.Round(v, 2).ToString(CultureInfo.CurrentCulture);
    private double _x;
    private double _y;
    private double _rotation;
    private LvcPoint _translate;
    private MeasureUnit _locationUnit = MeasureUnit.Pixels;
    private int _scalesXAt;
    private int _scalesYAt;
    private int _zIndex;
    private LvcPoint _center;
    private float _radius;

    /// <summary>Gets or sets the paint of the labels; null draws none.</summary>
    public Paint? LabelsPaint { get => _labelsPaint; set => SetPaintProperty(ref _labelsPaint, value); }

    /// <summary>Gets or sets the paint of the ticks; null draws none.</summary>
    public Paint? Stroke { get => _stroke; set => SetPaintProperty(ref _stroke, value, PaintStyle.Stroke); }

    /// <summary>Gets or sets how far inside the chart's outer radius the ticks end, in pixels.</summary>
    public double OuterOffset { get => _outerOffset; set => SetProperty(ref _outerOffset, value); }

    /// <summary>Gets or sets how far inside the chart's outer radius the labels' centres stand, in pixels.</summary>
    public double LabelsOuterOffset { get => _labelsOuterOffset; set => SetProperty(ref _labelsOuterOffset, value); }

    /// <summary>Gets or sets the length of the long ticks, in pixels (the short ones are half as long).</summary>
    public double TicksLength { get => _ticksLength; set => SetProperty(ref _ticksLength, value); }

    /// <summary>Gets or sets the text size of the labels.</summary>
    public double LabelsSize { get => _labelsSize; set => SetProperty(ref _labelsSize, value); }

    /// <summary>Gets or sets the text of a long tick's label from its angle value.</summary>
    public Func<double, string> Labeler { get => _labeler; set => SetProperty(ref _labeler, value); }

    /// <summary>Gets or sets the X offset of the ticks' centre from the chart's centre (pixels), or its angle value (chart values).</summary>
    public double X { get => _x; set => SetProperty(ref _x, value); }

    /// <summary>Gets or sets the Y offset of the ticks' centre from the chart's centre (pixels), or its radius value (chart values).</summary>
    public double Y { get => _y; set => SetProperty(ref _y, value); }

    /// <summary>Gets or sets the degrees the ticks are turned around their centre.</summary>
    public double Rotation { get => _rotation; set => SetProperty(ref _rotation, value); }

    /// <summary>Gets or sets a translation, in pixels, applied to the ticks and labels when drawn.</summary>
    public LvcPoint Translate { get => _translate; set => SetProperty(ref _translate, value); }

    /// <summary>Gets or sets the unit of <see cref="X"/> and <see cref="Y"/>.</summary>
    public MeasureUnit LocationUnit { get => _locationUnit; set => SetProperty(ref _locationUnit, value); }

    /// <summary>Gets or sets the index of the angle axis the ticks follow.</summary>
    public int ScalesXAt { get => _scalesXAt; set => SetProperty(ref _scalesXAt, value); }

    /// <summary>Gets or sets the index of the radius axis that scales <see cref="Y"/> in chart values.</summary>
    public int ScalesYAt { get => _scalesYAt; set => SetProperty(ref _scalesYAt, value); }

    /// <summary>Gets or sets the drawing order of the ticks among the chart's paints.</summary>
    public int ZIndex { get => _zIndex; set => SetProperty(ref _zIndex, value); }

    /// <inheritdoc/>
    public event VisualElementHandler? PointerDown;

    /// <summary>Raises <see cref="PointerDown"/>.</summary>
    public void InvokePointerDown(VisualElementEventArgs args) => PointerDown?.Invoke(this, args);

    /// <summary>Gets the square, in pixels, around the ring of ticks at the last measure; empty before.</summary>
    public LvcRectangle GetHitBox() => _radius <= 0
        ? LvcRectangle.Empty
        : new LvcRectangle(new LvcPoint(_center.X + Translate.X - _radius, _center.Y + Translate.Y - _radius), new LvcSize(2 * _radius, 2 * _radius));

    /// <summary>Measures the ticks: the square around their ring on the chart; empty on a chart that is not polar.</summary>
    public LvcSize Measure(Chart chart) =>
        chart is PolarChartEngine polar ? new LvcSize(2 * polar.OuterRadius, 2 * polar.OuterRadius) : new LvcSize(0, 0);

    /// <summary>Draws the ticks and labels around the polar chart.</summary>
    public override void Invalidate(Chart chart)
    {
        if (chart is not PolarChartEngine polar || polar.AngleAxes.Length == 0 || polar.RadiusAxes.Length == 0) return;
        var angleAxis = polar.AngleAxes[Math.Clamp(ScalesXAt, 0, polar.AngleAxes.Length - 1)];
        var radiusAxis = polar.RadiusAxes[Math.Clamp(ScalesYAt, 0, polar.RadiusAxes.Length - 1)];
        var scaler = polar.GetScaler(angleAxis, radiusAxis);
        var majors = (angleAxis as IPolarAxisLayout)?.SeparatorValues ?? [];

        _center = LocationUnit == MeasureUnit.ChartValues
            ? scaler.ToPixels(X, Y)
            : new LvcPoint(polar.Center.X + (float)X, polar.Center.Y + (float)Y);
        _radius = polar.OuterRadius;

        var stroke = Resolve(ref _stroke, PaintStyle.Stroke);
        var labelsPaint = Resolve(ref _labelsPaint, PaintStyle.Fill);
        if (stroke is not null) { stroke.ZIndex = ZIndex; chart.Canvas.AddDrawableTask(stroke); }
        if (labelsPaint is not null) { labelsPaint.ZIndex = ZIndex + 0.1; chart.Canvas.AddDrawableTask(labelsPaint); }

        var animation = chart.GetAnimation();
        var ticks = GetTicks(majors, angleAxis.MotionMaxLimit, scaler.TotalAngle).ToArray();
        var outer = polar.OuterRadius - (float)OuterOffset;
        for (var i = 0; i < ticks.Length; i++)
        {
            var (value, isMajor) = ticks[i];
            var degrees = scaler.GetAngle(value) + Rotation;
            var length = isMajor ? TicksLength : TicksLength / 2;
            var p0 = At(degrees, outer - length);
            var p1 = At(degrees, outer);
            var tick = GetOrCreate(_ticks, i, out var isNew);
            Place(tick, animation, isNew, () => { tick.X = p0.X; tick.Y = p0.Y; tick.X1 = p1.X; tick.Y1 = p1.Y; });
            stroke?.AddGeometryToPaintTask(chart.Canvas, tick);
        }
        Trim(_ticks, ticks.Length);

        var labelValues = ticks.Where(t => t.IsMajor).Select(t => t.Value).ToArray();
        for (var i = 0; i < labelValues.Length; i++)
        {
            var degrees = scaler.GetAngle(labelValues[i]) + Rotation;
            var p = At(degrees, polar.OuterRadius - LabelsOuterOffset);
            var label = GetOrCreate(_labels, i, out var isNew);
            label.Text = Labeler?.Invoke(labelValues[i]) ?? string.Empty;
            label.TextSize = (float)LabelsSize;
            label.HorizontalAlign = Align.Middle;
            label.VerticalAlign = Align.Middle;
            Place(label, animation, isNew, () => { label.X = p.X; label.Y = p.Y; });
            labelsPaint?.AddGeometryToPaintTask(chart.Canvas, label);
        }
        Trim(_labels, labelValues.Length);
    }

    /// <inheritdoc/>
    public override void RemoveFromUI(Chart chart)
    {
        base.RemoveFromUI(chart);
        _ticks.Clear();
        _labels.Clear();
        _radius = 0;
    }

    /// <inheritdoc/>
    protected internal override Paint?[] GetPaintTasks() => [_stroke, _labelsPaint];

    // each separator is a long tick; each step between two (and, on a full circle, after the last
    // up to the end of the axis) is cut by short ticks
    private static IEnumerable<(double Value, bool IsMajor)> GetTicks(IReadOnlyList<double> majors, double max, double totalAngle)
    {
        for (var i = 0; i < majors.Count; i++)
        {
            yield return (majors[i], true);
            var next = i + 1 < majors.Count ? majors[i + 1] : Math.Abs(totalAngle) >= 360 && majors.Count > 1 ? max : double.NaN;
            if (double.IsNaN(next) || next <= majors[i]) continue;
            for (var k = 1; k <= MinorTicksPerStep; k++)
                yield return (majors[i] + (next - majors[i]) * k / (MinorTicksPerStep + 1), false);
        }
    }

    private LvcPoint At(double degrees, double radius)
    {
        var a = degrees * Math.PI / 180d;
        return new LvcPoint(_center.X + Math.Cos(a) * radius, _center.Y + Math.Sin(a) * radius);
    }

    private static T GetOrCreate<T>(List<T> shapes, int index, out bool isNew) where T : DrawnGeometry, new()
    {
        isNew = index >= shapes.Count;
        if (isNew) shapes.Add(new T());
        return shapes[index];
    }

    // a new shape lands where it goes and fades in; a known one moves there
    private void Place(DrawnGeometry geometry, Animation animation, bool isNew, Action setTarget)
    {
        geometry.RemoveOnCompleted = false;
        geometry.SetTransition(animation);
        setTarget();
        geometry.TranslateTransform = Translate;
        if (isNew)
        {
            geometry.Opacity = 0;
            geometry.CompleteTransition();
        }
        geometry.Opacity = 1;
    }

    private static void Trim<T>(List<T> shapes, int count) where T : DrawnGeometry
    {
        for (var i = shapes.Count - 1; i >= count; i--)
        {
            shapes[i].Opacity = 0;
            shapes[i].RemoveOnCompleted = true;
            shapes.RemoveAt(i);
        }
    }

    private static Paint? Resolve(ref Paint? field, PaintStyle style)
    {
        if (!ReferenceEquals(field, Paint.Default)) return field;
        var paint = LiveCharts.DefaultPaint(LiveCharts.DefaultTextColor, style, 1.5f);
        if (paint is null) return null;
        paint.IsStroke = style.HasFlag(PaintStyle.Stroke);
        paint.IsFill = style.HasFlag(PaintStyle.Fill);
        field = paint;
        return paint;
    }
}
