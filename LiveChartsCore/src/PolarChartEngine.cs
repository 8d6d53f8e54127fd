using System;
using System.Collections.Generic;
using System.Linq;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.Motion;

namespace LiveChartsCore;

/// <summary>
/// The engine of a polar chart: it reads the view's angle and radius axes and its polar series,
/// sets the axes' limits from the series' bounds, lays the circle out in the control (leaving room
/// for the angle labels and the axes' names) and draws the axes, the series and the visual elements.
/// </summary>
public class PolarChartEngine : Chart
{
    // the space, in pixels, between the circle and the angle labels
    private const float LabelsGap = 10;
    private readonly IPolarChartView _view;

    /// <summary>Initializes the engine of a polar chart view drawing on a canvas.</summary>
    public PolarChartEngine(IPolarChartView view, CoreMotionCanvas canvas) : base(view, canvas)
    {
        _view = view;
    }

    /// <summary>Gets the angle axes at the last measure (unwrapped).</summary>
    public IPolarAxis[] AngleAxes { get; private set; } = [];

    /// <summary>Gets the radius axes at the last measure (unwrapped).</summary>
    public IPolarAxis[] RadiusAxes { get; private set; } = [];

    /// <summary>Gets the centre of the circle, in pixels.</summary>
    public LvcPoint Center { get; private set; }

    /// <summary>Gets the radius of the circle, in pixels.</summary>
    public float OuterRadius { get; private set; }

    /// <summary>Gets the inner radius, in pixels (where the smallest radius value stands).</summary>
    public float InnerRadius { get; private set; }

    /// <summary>Gets the degrees the angle axis spans.</summary>
    public double TotalAngle { get; private set; } = 360;

    /// <summary>Gets the angle, in degrees clockwise from the positive X axis, the angle axis starts at.</summary>
    public double InitialRotation { get; private set; }

    /// <summary>Gets the angle axis a series scales at (its index is clamped to the axes there are).</summary>
    public IPolarAxis GetAngleAxis(IPolarSeries series) => AngleAxes[Math.Clamp(series.ScalesAngleAt, 0, AngleAxes.Length - 1)];

    /// <summary>Gets the radius axis a series scales at (its index is clamped to the axes there are).</summary>
    public IPolarAxis GetRadiusAxis(IPolarSeries series) => RadiusAxes[Math.Clamp(series.ScalesRadiusAt, 0, RadiusAxes.Length - 1)];

    /// <summary>Gets the scaler of a pair of axes at their current limits.</summary>
    public PolarScaler GetScaler(IPolarAxis angleAxis, IPolarAxis radiusAxis) =>
        new(Center, InnerRadius, OuterRadius,
            angleAxis.MotionMinLimit, angleAxis.MotionMaxLimit, radiusAxis.MotionMinLimit, radiusAxis.MotionMaxLimit,
            InitialRotation, TotalAngle,
            angleAxis is IPolarAxisLayout { IsInverted: true }, radiusAxis is IPolarAxisLayout { IsInverted: true });

    /// <inheritdoc/>
    protected override void Measure()
    {
        Series = ReadSeries();
        VisualElements = ReadVisualElements();
        AngleAxes = _view.AngleAxes?.Select(a => (IPolarAxis)a.ChartElementSource).ToArray() ?? [];
        RadiusAxes = _view.RadiusAxes?.Select(a => (IPolarAxis)a.ChartElementSource).ToArray() ?? [];
        TotalAngle = _view.TotalAngle;
        InitialRotation = _view.InitialRotation;

        foreach (var axis in AngleAxes) axis.Initialize(PolarAxisOrientation.Angle);
        foreach (var axis in RadiusAxes) axis.Initialize(PolarAxisOrientation.Radius);

        var polarSeries = AngleAxes.Length > 0 && RadiusAxes.Length > 0 ? Series.OfType<IPolarSeries>().ToArray() : [];
        foreach (var series in polarSeries)
        {
            var angleAxis = GetAngleAxis(series);
            var radiusAxis = GetRadiusAxis(series);
            var bounds = series.GetBounds(this, angleAxis, radiusAxis);
            if (!bounds.HasData) continue;
            angleAxis.DataBounds.AppendValue(bounds.Bounds.SecondaryBounds);
            radiusAxis.DataBounds.AppendValue(bounds.Bounds.PrimaryBounds);
        }

        // limits for an estimated circle, so the labels can be measured, then the layout, then the real limits
        MeasureAxes(Math.Max(0, Math.Min(ControlSize.Width, ControlSize.Height) / 2f));
        Layout();
        MeasureAxes(OuterRadius);
        foreach (var axis in AngleAxes.Concat(RadiusAxes)) axis.Ro = OuterRadius + LabelsGap;

        foreach (var axis in AngleAxes.Concat(RadiusAxes).Where(a => a.IsVisible)) axis.Invalidate(this);
        foreach (var series in polarSeries) series.Invalidate(this);
        foreach (var visual in VisualElements) visual.Invalidate(this);
    }

    /// <inheritdoc/>
    protected override IEnumerable<ChartElement> GetMeasuredElements() =>
        AngleAxes.Concat(RadiusAxes).Where(a => a.IsVisible).Select(a => a.ChartElementSource);

    private LvcSize GetPossibleSize(IPolarAxis axis) => axis is IPolarAxisLayout l ? l.GetPossibleSize(this) : new LvcSize(0, 0);

    private LvcSize GetNameSize(IPolarAxis axis) => axis is IPolarAxisLayout l ? l.GetNameLabelSize(this) : new LvcSize(0, 0);

    private void MeasureAxes(float outerRadius)
    {
        foreach (var axis in AngleAxes.Concat(RadiusAxes).OfType<IPolarAxisLayout>()) axis.MeasureLimits(this, outerRadius);
    }

    // the draw margin leaves room for the angle labels around the circle and the names above and below it;
    // the circle fills the draw margin, or, when fitting to bounds, the arc's own bounding box does
    private void Layout()
    {
        var size = ControlSize;
        float labels = 0, top = 0, bottom = 0;
        foreach (var axis in AngleAxes.Where(a => a.IsVisible))
        {
            var possible = GetPossibleSize(axis);
            labels = Math.Max(labels, Math.Max(possible.Width, possible.Height) + LabelsGap);
            top = Math.Max(top, GetNameSize(axis).Height);
        }
        foreach (var axis in RadiusAxes.Where(a => a.IsVisible)) bottom = Math.Max(bottom, GetNameSize(axis).Height);

        var margin = View.DrawMargin;
        float Side(double? set, float auto) => set is double v && !Margin.IsAuto(v) ? (float)v : auto;
        var l = Side(margin?.Left, labels);
        var t = Side(margin?.Top, labels + top);
        var r = Side(margin?.Right, labels);
        var b = Side(margin?.Bottom, labels + bottom);
        DrawMarginLocation = new LvcPoint(l, t);
        DrawMarginSize = new LvcSize(Math.Max(0, size.Width - l - r), Math.Max(0, size.Height - t - b));

        var w = DrawMarginSize.Width;
        var h = DrawMarginSize.Height;
        var outer = Math.Min(w, h) / 2f;
        var inner = (float)Math.Max(0, _view.InnerRadius);
        var center = new LvcPoint(l + w / 2f, t + h / 2f);

        if (_view.FitToBounds && Math.Abs(TotalAngle) < 360 && outer > 0)
        {
            var (minX, minY, maxX, maxY) = GetArcBox(InitialRotation, TotalAngle, Math.Min(1f, inner / outer));
            var bw = Math.Max(1e-3, maxX - minX);
            var bh = Math.Max(1e-3, maxY - minY);
            outer = (float)Math.Min(w / bw, h / bh);
            center = new LvcPoint(l + w / 2f - outer * (minX + maxX) / 2f, t + h / 2f - outer * (minY + maxY) / 2f);
        }

        Center = center;
        OuterRadius = outer;
        InnerRadius = Math.Min(inner, outer);
    }

    // the bounding box, on a unit circle, of the ring sector from the rotation over the total angle
    private static (double MinX, double MinY, double MaxX, double MaxY) GetArcBox(double rotation, double total, double innerRatio)
    {
        var start = Math.Min(rotation, rotation + total);
        var end = Math.Max(rotation, rotation + total);
        var angles = new List<double> { start, end };
        for (var a = Math.Ceiling(start / 90) * 90; a < end; a += 90) angles.Add(a);
        var points = new List<(double X, double Y)>();
        foreach (var a in angles)
        {
            var rad = a * Math.PI / 180;
            points.Add((Math.Cos(rad), Math.Sin(rad)));
            if (innerRatio > 0) points.Add((Math.Cos(rad) * innerRatio, Math.Sin(rad) * innerRatio));
        }
        if (innerRatio <= 0) points.Add((0, 0));
        return (points.Min(p => p.X), points.Min(p => p.Y), points.Max(p => p.X), points.Max(p => p.Y));
    }
}
