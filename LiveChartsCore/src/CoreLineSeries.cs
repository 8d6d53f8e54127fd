using System;
using System.Collections.Generic;
using System.Linq;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.Painting;

namespace LiveChartsCore;

/// <summary>
/// A line series: a path through the points, straight or smoothed, with its area filled down to
/// the pivot, a shape of <see cref="GeometrySize"/> at each point, optional error bars and data labels.
/// </summary>
/// <typeparam name="TModel">The type of the values.</typeparam>
/// <typeparam name="TVisual">The shape drawn at each point.</typeparam>
/// <typeparam name="TLabel">The data label.</typeparam>
/// <typeparam name="TPathGeometry">The path of the line and of its area.</typeparam>
/// <typeparam name="TLineGeometry">The line of an error bar.</typeparam>
public abstract class CoreLineSeries<TModel, TVisual, TLabel, TPathGeometry, TLineGeometry>
    : StrokeAndFillCartesianSeries<TModel, TVisual, TLabel>, ILineSeries, IErrorSeries
    where TVisual : BoundedDrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
    where TPathGeometry : BaseVectorGeometry, new()
    where TLineGeometry : BaseLineGeometry, new()
{
    private readonly Dictionary<IChartView, LinePaths<TPathGeometry>> _shapes = [];
    private double _geometrySize = 14;
    private double _lineSmoothness = 0.65;
    private bool _enableNullSplitting = true;
    private Paint? _geometryFill = Paint.Default;
    private Paint? _geometryStroke = Paint.Default;
    private bool _showError;
    private Paint? _errorPaint = Paint.Default;

    /// <summary>Initializes a line series.</summary>
    protected CoreLineSeries()
        : base(SeriesProperties.Line | SeriesProperties.PrimaryAxisVerticalOrientation | SeriesProperties.Solid | SeriesProperties.PrefersXStrategyTooltips) { }

    /// <summary>Gets or sets the size of the point shapes, in pixels.</summary>
    public double GeometrySize { get => _geometrySize; set => SetProperty(ref _geometrySize, value); }

    /// <summary>Gets or sets how smooth the line is: 0 draws straight segments, 1 the smoothest curve.</summary>
    public double LineSmoothness { get => _lineSmoothness; set => SetProperty(ref _lineSmoothness, value); }

    /// <summary>Gets or sets whether a gap (a null value) breaks the line; otherwise the line joins the points around it.</summary>
    public bool EnableNullSplitting { get => _enableNullSplitting; set => SetProperty(ref _enableNullSplitting, value); }

    /// <summary>Gets or sets the fill of the point shapes; null draws none.</summary>
    public Paint? GeometryFill { get => _geometryFill; set => SetPaintProperty(ref _geometryFill, value); }

    /// <summary>Gets or sets the stroke of the point shapes; null draws none.</summary>
    public Paint? GeometryStroke { get => _geometryStroke; set => SetPaintProperty(ref _geometryStroke, value, PaintStyle.Stroke); }

    /// <summary>Gets or sets whether the error bars of the points show.</summary>
    public bool ShowError { get => _showError; set => SetProperty(ref _showError, value); }

    /// <summary>Gets or sets the paint of the error bars; null draws none.</summary>
    public Paint? ErrorPaint { get => _errorPaint; set => SetPaintProperty(ref _errorPaint, value, PaintStyle.Stroke); }

    /// <inheritdoc/>
    protected override bool IncludesErrorInBounds => ShowError;

    /// <summary>
    /// Lays the series out on the chart: the line and area paths, the point shapes, hover areas,
    /// error bars and data labels; points that left the data animate away.
    /// </summary>
    public override void Invalidate(Chart chart)
    {
        var points = Fetch(chart).ToArray();
        var (xScaler, yScaler) = GetScalers(chart);
        var clip = GetClipRectangle(chart);

        var fill = ResolveFill(50);
        var stroke = ResolveStroke(4);
        var geometryFill = ResolvePaint(ref _geometryFill, new LvcColor(255, 255, 255), PaintStyle.Fill);
        var geometryStroke = ResolvePaint(ref _geometryStroke, SeriesColor, PaintStyle.Stroke, 4);
        var errorPaint = ShowError ? ResolvePaint(ref _errorPaint, LiveCharts.DefaultTextColor, PaintStyle.Stroke) : null;
        var labelsPaint = ShowDataLabels ? ResolveDataLabelsPaint() : null;

        RegisterPaint(chart, fill, ZIndex, clip);
        RegisterPaint(chart, stroke, ZIndex + 0.1, clip);
        RegisterPaint(chart, errorPaint, ZIndex + 0.15, clip);
        RegisterPaint(chart, geometryFill, ZIndex + 0.2, clip);
        RegisterPaint(chart, geometryStroke, ZIndex + 0.3, clip);
        RegisterPaint(chart, labelsPaint, ZIndex + 0.4, clip);

        if (!_shapes.TryGetValue(chart.View, out var shapes)) _shapes[chart.View] = shapes = new LinePaths<TPathGeometry>();

        var pivot = yScaler.ToPixels(Pivot);
        var size = (float)GeometrySize;
        var runs = SplitByGaps(points);
        var band = LinePaths.GetBandWidth(points, xScaler);
        var animation = chart.GetAnimation(AnimationsSpeed, EasingFunction);
        var drawn = new HashSet<ChartPoint>();
        var segmentsNow = new Dictionary<int, Segment>();

        for (var r = 0; r < runs.Count; r++)
        {
            var run = runs[r];
            var (fillPath, strokePath) = shapes.Show(r, isArea => LinePaths.CreatePivotPath<TPathGeometry>(isArea, pivot, animation));
            fillPath.Pivot = strokePath.Pivot = pivot;
            AddToPaint(chart, fill, fillPath);
            AddToPaint(chart, stroke, strokePath);

            var pixels = run.Select(p => new LvcPoint(xScaler.ToPixels(p.SecondaryValue), yScaler.ToPixels(p.StackedValue?.End ?? p.PrimaryValue))).ToArray();
            for (var i = 0; i < run.Length; i++)
            {
                var segment = LinePaths.GetSegment(shapes.Segments, run[i].Index, new LvcPoint(pixels[i].X, pivot), animation);
                SetSegment(segment, pixels, i, LineSmoothness);
                segmentsNow[run[i].Index] = segment;
                _ = fillPath.Commands.AddLast(segment);
                _ = strokePath.Commands.AddLast(segment);

                var point = run[i];
                var x = pixels[i].X;
                var y = pixels[i].Y;
                var created = UpdateCentredShape<TVisual>(chart, point, geometryFill, geometryStroke, x, y, size, new LvcPoint(x, pivot));

                LinePaths.SetHoverBand(point, x, y, band, size);

                var c = point.Coordinate;
                var e = c.PointError;
                ErrorBars.Update<TLineGeometry>(chart, point, errorPaint, _errorPaint, animation, x, y,
                    (x, yScaler.ToPixels(c.PrimaryValue - e.Yi), x, yScaler.ToPixels(c.PrimaryValue + e.Yj)),
                    (xScaler.ToPixels(c.SecondaryValue - e.Xi), y, xScaler.ToPixels(c.SecondaryValue + e.Xj), y));
                UpdateDataLabel(chart, point, labelsPaint, x, pivot,
                    s => GetDataLabelPosition(x - size / 2f, y - size / 2f, size, size, s, y <= pivot));

                OnPointMeasured(point, created);
                _ = drawn.Add(point);
            }
            OnAreaPathBuilt(chart, fillPath, run, pixels, xScaler, yScaler);
        }

        // paths of runs that no longer exist fade away
        shapes.FadeFrom(runs.Count);
        shapes.Segments = segmentsNow;

        RemoveStalePoints(chart, drawn);
    }

    /// <summary>
    /// Sets a segment's end at point i and its control points from the neighbouring points, so
    /// that a smoothness of 0 gives a straight line and 1 the roundest curve; the first segment
    /// of a path is all at its point.
    /// </summary>
    internal static void SetSegment(Segment segment, LvcPoint[] points, int i, double smoothness)
    {
        var p2 = points[i];
        if (i == 0)
        {
            segment.Xi = segment.Xm = segment.Xj = p2.X;
            segment.Yi = segment.Ym = segment.Yj = p2.Y;
            return;
        }
        var p1 = points[i - 1];
        var p0 = i > 1 ? points[i - 2] : p1;
        var p3 = i < points.Length - 1 ? points[i + 1] : p2;
        var s = (float)Math.Clamp(smoothness, 0, 1);

        var c1 = Mid(p0, p1);
        var c2 = Mid(p1, p2);
        var c3 = Mid(p2, p3);
        var len1 = Distance(p0, p1);
        var len2 = Distance(p1, p2);
        var len3 = Distance(p2, p3);
        var k1 = len1 + len2 == 0 ? 0 : len1 / (len1 + len2);
        var k2 = len2 + len3 == 0 ? 0 : len2 / (len2 + len3);
        var m1 = new LvcPoint(c1.X + (c2.X - c1.X) * k1, c1.Y + (c2.Y - c1.Y) * k1);
        var m2 = new LvcPoint(c2.X + (c3.X - c2.X) * k2, c2.Y + (c3.Y - c2.Y) * k2);

        segment.Xi = m1.X + (c2.X - m1.X) * s + p1.X - m1.X;
        segment.Yi = m1.Y + (c2.Y - m1.Y) * s + p1.Y - m1.Y;
        segment.Xm = m2.X + (c2.X - m2.X) * s + p2.X - m2.X;
        segment.Ym = m2.Y + (c2.Y - m2.Y) * s + p2.Y - m2.Y;
        segment.Xj = p2.X;
        segment.Yj = p2.Y;
    }

    /// <summary>
    /// Splits the points into runs of points drawn as one path: a gap starts a new run when
    /// <see cref="EnableNullSplitting"/> is on, and is skipped otherwise.
    /// </summary>
    protected List<ChartPoint[]> SplitByGaps(IEnumerable<ChartPoint> points) => LinePaths.SplitByGaps(points, EnableNullSplitting);

    /// <summary>
    /// Called when the area path of a run of points holds the run's segments (at the given pixels);
    /// by default the area closes to the pivot. Stacked areas close it along the series below.
    /// </summary>
    protected virtual void OnAreaPathBuilt(Chart chart, TPathGeometry area, ChartPoint[] run, LvcPoint[] pixels, Scaler xScaler, Scaler yScaler) { }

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

    /// <summary>Gets the miniature of the legend; default paints take the series color.</summary>
    public override IDrawnElement GetMiniatureGeometry(ChartPoint? point)
    {
        _ = ResolveStroke(4);
        _ = ResolveFill(50);
        _ = ResolvePaint(ref _geometryStroke, SeriesColor, PaintStyle.Stroke, 4);
        _ = ResolvePaint(ref _geometryFill, new LvcColor(255, 255, 255), PaintStyle.Fill);
        return base.GetMiniatureGeometry(point);
    }

    /// <inheritdoc/>
    protected internal override Paint?[] GetPaintTasks() =>
        [.. base.GetPaintTasks(), _geometryFill, _geometryStroke, _errorPaint];

    private static LvcPoint Mid(LvcPoint a, LvcPoint b) => new((a.X + b.X) / 2f, (a.Y + b.Y) / 2f);

    private static float Distance(LvcPoint a, LvcPoint b) => MathF.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));
}
