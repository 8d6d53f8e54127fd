using System;
using System.Collections.Generic;
using System.Linq;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.Motion;
using LiveChartsCore.Painting;

namespace LiveChartsCore;

/// <summary>
/// A polar line series: each value stands at its angle (the secondary value, the index for plain
/// numbers) and its radius (the primary value); a path joins the points, straight or smoothed, and
/// closes back to the first point when <see cref="IsClosed"/>; a shape of <see cref="GeometrySize"/>
/// marks each point, and data labels stand at <see cref="DataLabelsPosition"/>.
/// </summary>
/// <typeparam name="TModel">The type of the values.</typeparam>
/// <typeparam name="TVisual">The shape drawn at each point.</typeparam>
/// <typeparam name="TLabel">The data label.</typeparam>
/// <typeparam name="TPathGeometry">The path of the line and of its fill.</typeparam>
/// <typeparam name="TLineGeometry">A line geometry (kept for the backend's closed type).</typeparam>
public abstract class CorePolarLineSeries<TModel, TVisual, TLabel, TPathGeometry, TLineGeometry>
    : Series<TModel, TVisual, TLabel>, IPolarLineSeries
    where TVisual : BoundedDrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
    where TPathGeometry : BaseVectorGeometry, new()
    where TLineGeometry : BaseLineGeometry, new()
{
    private readonly Dictionary<IChartView, LinePaths<TPathGeometry>> _shapes = [];
    private int _scalesAngleAt;
    private int _scalesRadiusAt;
    private bool _isClosed = true;
    private double _lineSmoothness = 0.65;
    private double _geometrySize = 14;
    private bool _enableNullSplitting = true;
    private Paint? _stroke = Paint.Default;
    private Paint? _fill = Paint.Default;
    private Paint? _geometryFill = Paint.Default;
    private Paint? _geometryStroke = Paint.Default;
    private PolarLabelsPosition _dataLabelsPosition = PolarLabelsPosition.Middle;
    private Func<ChartPoint<TModel, TVisual, TLabel>, string>? _angleToolTipLabelFormatter;
    private Func<ChartPoint<TModel, TVisual, TLabel>, string>? _radiusToolTipLabelFormatter;

    /// <summary>Initializes a polar line series.</summary>
    protected CorePolarLineSeries() : base(SeriesProperties.Polar | SeriesProperties.PolarLine | SeriesProperties.Solid) { }

    /// <inheritdoc/>
    public int ScalesAngleAt { get => _scalesAngleAt; set => SetProperty(ref _scalesAngleAt, value); }

    /// <inheritdoc/>
    public int ScalesRadiusAt { get => _scalesRadiusAt; set => SetProperty(ref _scalesRadiusAt, value); }

    /// <summary>Gets or sets whether the line runs from the last point back to the first.</summary>
    public bool IsClosed { get => _isClosed; set => SetProperty(ref _isClosed, value); }

    /// <summary>Gets or sets how smooth the line is: 0 draws straight segments, 1 the smoothest curve.</summary>
    public double LineSmoothness { get => _lineSmoothness; set => SetProperty(ref _lineSmoothness, value); }

    /// <summary>Gets or sets the size of the point shapes, in pixels.</summary>
    public double GeometrySize { get => _geometrySize; set => SetProperty(ref _geometrySize, value); }

    /// <summary>Gets or sets whether a gap (a null value) breaks the line; otherwise the line joins the points around it.</summary>
    public bool EnableNullSplitting { get => _enableNullSplitting; set => SetProperty(ref _enableNullSplitting, value); }

    /// <summary>Gets or sets the stroke of the line; null draws none.</summary>
    public Paint? Stroke { get => _stroke; set => SetPaintProperty(ref _stroke, value, PaintStyle.Stroke); }

    /// <summary>Gets or sets the fill of the area the line encloses (of the area between the line and the centre when open); null draws none.</summary>
    public Paint? Fill { get => _fill; set => SetPaintProperty(ref _fill, value); }

    /// <summary>Gets or sets the fill of the point shapes; null draws none.</summary>
    public Paint? GeometryFill { get => _geometryFill; set => SetPaintProperty(ref _geometryFill, value); }

    /// <summary>Gets or sets the stroke of the point shapes; null draws none.</summary>
    public Paint? GeometryStroke { get => _geometryStroke; set => SetPaintProperty(ref _geometryStroke, value, PaintStyle.Stroke); }

    /// <inheritdoc/>
    public PolarLabelsPosition DataLabelsPosition { get => _dataLabelsPosition; set => SetProperty(ref _dataLabelsPosition, value); }

    /// <summary>Gets or sets the angle text of a point's tooltip; null shows the angle value.</summary>
    public Func<ChartPoint<TModel, TVisual, TLabel>, string>? AngleToolTipLabelFormatter
    {
        get => _angleToolTipLabelFormatter;
        set => SetProperty(ref _angleToolTipLabelFormatter, value);
    }

    /// <summary>Gets or sets the radius text of a point's tooltip; null shows the radius value.</summary>
    public Func<ChartPoint<TModel, TVisual, TLabel>, string>? RadiusToolTipLabelFormatter
    {
        get => _radiusToolTipLabelFormatter;
        set => SetProperty(ref _radiusToolTipLabelFormatter, value);
    }

    /// <summary>Gets the range of the angle values (secondary bounds) and of the radius values (primary bounds).</summary>
    public SeriesBounds GetBounds(Chart chart, IPolarAxis angleAxis, IPolarAxis radiusAxis)
    {
        var bounds = new DimensionalBounds();
        foreach (var point in Fetch(chart))
        {
            if (point.IsEmpty) continue;
            bounds.SecondaryBounds.AppendValue(point.SecondaryValue);
            bounds.PrimaryBounds.AppendValue(point.PrimaryValue);
            bounds.VisibleSecondaryBounds.AppendValue(point.SecondaryValue);
            bounds.VisiblePrimaryBounds.AppendValue(point.PrimaryValue);
        }
        return new SeriesBounds(bounds, !bounds.IsEmpty);
    }

    /// <summary>
    /// Lays the series out on the polar chart: the line and fill paths, the point shapes, hover
    /// areas and data labels; new points grow out of the inner radius, points that left the data
    /// animate away.
    /// </summary>
    public override void Invalidate(Chart chart)
    {
        var polar = (PolarChartEngine)chart;
        var scaler = polar.GetScaler(polar.GetAngleAxis(this), polar.GetRadiusAxis(this));
        var color = SeriesColor;
        var clip = LvcRectangle.Empty;

        var fill = ResolvePaint(ref _fill, new LvcColor(color.R, color.G, color.B, 50), PaintStyle.Fill);
        var stroke = ResolvePaint(ref _stroke, color, PaintStyle.Stroke, 4);
        var geometryFill = ResolvePaint(ref _geometryFill, new LvcColor(255, 255, 255), PaintStyle.Fill);
        var geometryStroke = ResolvePaint(ref _geometryStroke, color, PaintStyle.Stroke, 4);
        var labelsPaint = ShowDataLabels ? ResolveDataLabelsPaint() : null;

        RegisterPaint(chart, fill, ZIndex, clip);
        RegisterPaint(chart, stroke, ZIndex + 0.1, clip);
        RegisterPaint(chart, geometryFill, ZIndex + 0.2, clip);
        RegisterPaint(chart, geometryStroke, ZIndex + 0.3, clip);
        RegisterPaint(chart, labelsPaint, ZIndex + 0.4, clip);

        if (!_shapes.TryGetValue(chart.View, out var shapes)) _shapes[chart.View] = shapes = new LinePaths<TPathGeometry>();

        var size = (float)GeometrySize;
        var center = scaler.Center;
        var runs = SplitByGaps(Fetch(chart));
        var closes = IsClosed && runs.Count == 1;
        var drawn = new HashSet<ChartPoint>();
        var segmentsNow = new Dictionary<int, Segment>();
        var animation = chart.GetAnimation(AnimationsSpeed, EasingFunction);

        for (var r = 0; r < runs.Count; r++)
        {
            var run = runs[r];
            var (fillPath, strokePath) = shapes.Show(r, _ => CreatePath(chart));
            AddToPaint(chart, fill, fillPath);
            AddToPaint(chart, stroke, strokePath);

            var pixels = run.Select(p => scaler.ToPixels(p.SecondaryValue, p.PrimaryValue)).ToArray();
            var origins = run.Select(p => scaler.ToPixelsAt(scaler.GetAngle(p.SecondaryValue), scaler.InnerRadius)).ToArray();

            // an open line's fill runs from the centre to the points and back
            if (!closes)
            {
                var centerSegment = LinePaths.GetSegment(shapes.Segments, CenterSegmentId + r, center, animation);
                SetStraight(centerSegment, center);
                segmentsNow[CenterSegmentId + r] = centerSegment;
                _ = fillPath.Commands.AddLast(centerSegment);
            }

            var extended = closes ? [pixels[^1], .. pixels, pixels[0], pixels.Length > 1 ? pixels[1] : pixels[0]] : pixels;
            var count = closes ? pixels.Length + 1 : pixels.Length;
            for (var i = 0; i < count; i++)
            {
                var isClosing = i == pixels.Length;
                var id = isClosing ? ClosingSegmentId : run[i].Index;
                var segment = LinePaths.GetSegment(shapes.Segments, id, isClosing ? origins[0] : origins[i], animation);
                if (i == 0) SetStraight(segment, pixels[0]);
                else if (closes) CoreLineSeries<TModel, TVisual, TLabel, TPathGeometry, TLineGeometry>.SetSegment(segment, extended, i + 1, LineSmoothness);
                else CoreLineSeries<TModel, TVisual, TLabel, TPathGeometry, TLineGeometry>.SetSegment(segment, pixels, i, LineSmoothness);
                segmentsNow[id] = segment;
                if (i > 0 || closes) _ = fillPath.Commands.AddLast(segment);
                else _ = fillPath.Commands.AddLast(CopyAsLine(shapes, segmentsNow, segment, r, animation));
                _ = strokePath.Commands.AddLast(segment);
            }

            for (var i = 0; i < run.Length; i++)
            {
                var point = run[i];
                var location = pixels[i];
                var created = UpdateCentredShape<TVisual>(chart, point, geometryFill, geometryStroke, location.X, location.Y, size, origins[i]);

                var hover = Math.Max(size, 24f);
                point.Context.HoverArea = (point.Context.HoverArea as RectangleHoverArea ?? new RectangleHoverArea())
                    .SetDimensions(location.X - hover / 2f, location.Y - hover / 2f, hover, hover);

                UpdateDataLabel(chart, point, labelsPaint, origins[i].X, origins[i].Y,
                    s => GetLabelLocation(scaler, point, location, s, size), startsAtTextSize: false);
                OnPointMeasured(point, created);
                _ = drawn.Add(point);
            }
        }

        shapes.FadeFrom(runs.Count);
        shapes.Segments = segmentsNow;

        RemoveStalePoints(chart, drawn);
    }

    /// <summary>Gets the radius text of a point's tooltip.</summary>
    public override string? GetPrimaryToolTipText(ChartPoint point) =>
        RadiusToolTipLabelFormatter is { } f ? f(ConvertToTypedChartPoint(point)) : base.GetPrimaryToolTipText(point);

    /// <summary>Gets the angle text of a point's tooltip.</summary>
    public override string? GetSecondaryToolTipText(ChartPoint point) =>
        AngleToolTipLabelFormatter is { } f ? f(ConvertToTypedChartPoint(point)) : base.GetSecondaryToolTipText(point);

    /// <summary>Gets the miniature of the legend; default paints take the series color.</summary>
    public override IDrawnElement GetMiniatureGeometry(ChartPoint? point)
    {
        _ = ResolvePaint(ref _stroke, SeriesColor, PaintStyle.Stroke, 4);
        _ = ResolvePaint(ref _geometryStroke, SeriesColor, PaintStyle.Stroke, 4);
        _ = ResolvePaint(ref _geometryFill, new LvcColor(255, 255, 255), PaintStyle.Fill);
        return base.GetMiniatureGeometry(point);
    }

    /// <summary>
    /// Splits the points into runs drawn as one path: a gap starts a new run when
    /// <see cref="EnableNullSplitting"/> is on, and is skipped otherwise.
    /// </summary>
    protected List<ChartPoint[]> SplitByGaps(IEnumerable<ChartPoint> points) => LinePaths.SplitByGaps(points, EnableNullSplitting);

    /// <inheritdoc/>
    protected override void SoftDeletePoint(ChartPoint point, Chart chart)
    {
        ShrinkToCentre(point);
        base.SoftDeletePoint(point, chart);
    }

    /// <inheritdoc/>
    protected override IEnumerable<IDrawnElement> GetSeriesShapes(Chart chart) =>
        _shapes.TryGetValue(chart.View, out var shapes) ? shapes.Shapes : [];

    /// <inheritdoc/>
    protected override void ForgetSeriesShapes(Chart chart) => _shapes.Remove(chart.View);

    /// <inheritdoc/>
    protected override Paint? GetMiniatureFill() => GeometryFill is { } p && !ReferenceEquals(p, Paint.Default) ? p : Fill;

    /// <inheritdoc/>
    protected override Paint? GetMiniatureStroke() => GeometryStroke is { } p && !ReferenceEquals(p, Paint.Default) ? p : Stroke;

    /// <inheritdoc/>
    protected internal override Paint?[] GetPaintTasks() =>
        [.. base.GetPaintTasks(), _fill, _stroke, _geometryFill, _geometryStroke];

    private const int ClosingSegmentId = int.MaxValue;
    private const int CenterSegmentId = int.MinValue / 2;
    private const int FirstLineSegmentId = int.MinValue;

    private TPathGeometry CreatePath(Chart chart)
    {
        var path = new TPathGeometry { ClosingMethod = VectorClosingMethod.NotClosed };
        SetAnimation(chart, path);
        path.CompleteTransition();
        return path;
    }

    // the fill of an open line reaches its first point by a straight piece from the centre
    private static Segment CopyAsLine(LinePaths<TPathGeometry> shapes, Dictionary<int, Segment> segmentsNow, Segment first, int run, Animation animation)
    {
        var id = FirstLineSegmentId + run;
        var line = LinePaths.GetSegment(shapes.Segments, id, new LvcPoint(first.Xj, first.Yj), animation);
        SetStraight(line, new LvcPoint(first.Xj, first.Yj));
        segmentsNow[id] = line;
        return line;
    }

    private static void SetStraight(Segment segment, LvcPoint p)
    {
        segment.Xi = segment.Xm = segment.Xj = p.X;
        segment.Yi = segment.Ym = segment.Yj = p.Y;
    }

    // Middle: on the point; Outer and End: past the point, away from the centre; Start: before it,
    // towards the centre; ChartCenter: at the centre
    private LvcPoint GetLabelLocation(PolarScaler scaler, ChartPoint point, LvcPoint location, LvcSize labelSize, float size)
    {
        if (DataLabelsPosition == PolarLabelsPosition.ChartCenter) return scaler.Center;
        if (DataLabelsPosition == PolarLabelsPosition.Middle) return location;
        var degrees = scaler.GetAngle(point.SecondaryValue);
        var a = degrees * Math.PI / 180d;
        var half = (Math.Abs(Math.Cos(a)) * labelSize.Width + Math.Abs(Math.Sin(a)) * labelSize.Height) / 2d + size / 2d;
        var radius = Math.Sqrt(Math.Pow(location.X - scaler.Center.X, 2) + Math.Pow(location.Y - scaler.Center.Y, 2));
        return scaler.ToPixelsAt(degrees, DataLabelsPosition == PolarLabelsPosition.Start ? radius - half : radius + half);
    }
}
