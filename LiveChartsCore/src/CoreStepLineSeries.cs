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
/// A step line series: from each point the line runs level to the next point's X, then turns
/// up or down to it; its area is filled down to the pivot (or, when its points stack, down to the
/// series below), with a shape of <see cref="GeometrySize"/> at each point.
/// </summary>
/// <typeparam name="TModel">The type of the values.</typeparam>
/// <typeparam name="TVisual">The shape drawn at each point.</typeparam>
/// <typeparam name="TLabel">The data label.</typeparam>
/// <typeparam name="TPathGeometry">
/// The path of the line and of its area: each segment after the first is drawn through its corner
/// (Xi, Yi) to its end (Xj, Yj).
/// </typeparam>
public abstract class CoreStepLineSeries<TModel, TVisual, TLabel, TPathGeometry>
    : StrokeAndFillCartesianSeries<TModel, TVisual, TLabel>, IStepLineSeries
    where TVisual : BoundedDrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
    where TPathGeometry : BaseVectorGeometry, new()
{
    private readonly Dictionary<IChartView, LinePaths<TPathGeometry>> _shapes = [];
    private double _geometrySize = 14;
    private bool _enableNullSplitting = true;
    private Paint? _geometryFill = Paint.Default;
    private Paint? _geometryStroke = Paint.Default;

    /// <summary>Initializes a step line series.</summary>
    protected CoreStepLineSeries()
        : this(SeriesProperties.StepLine | SeriesProperties.PrimaryAxisVerticalOrientation | SeriesProperties.Solid | SeriesProperties.PrefersXStrategyTooltips) { }

    /// <summary>Initializes a step line series of the given kind.</summary>
    protected CoreStepLineSeries(SeriesProperties properties) : base(properties) { }

    /// <summary>Gets or sets whether a gap (a null value) breaks the line; otherwise the line joins the points around it.</summary>
    public bool EnableNullSplitting { get => _enableNullSplitting; set => SetProperty(ref _enableNullSplitting, value); }

    /// <summary>Gets or sets the size of the point shapes, in pixels.</summary>
    public double GeometrySize { get => _geometrySize; set => SetProperty(ref _geometrySize, value); }

    /// <summary>Gets or sets the fill of the point shapes; null draws none.</summary>
    public Paint? GeometryFill { get => _geometryFill; set => SetPaintProperty(ref _geometryFill, value); }

    /// <summary>Gets or sets the stroke of the point shapes; null draws none.</summary>
    public Paint? GeometryStroke { get => _geometryStroke; set => SetPaintProperty(ref _geometryStroke, value, PaintStyle.Stroke); }

    /// <summary>
    /// Lays the series out on the chart: the step line and area paths, the point shapes, hover
    /// areas and data labels; points that left the data animate away.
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
        var labelsPaint = ShowDataLabels ? ResolveDataLabelsPaint() : null;
        RegisterPaint(chart, fill, ZIndex, clip);
        RegisterPaint(chart, stroke, ZIndex + 0.1, clip);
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
        var bottomNow = new Dictionary<int, Segment>();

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
                var point = run[i];
                var (x, y) = (pixels[i].X, pixels[i].Y);
                var segment = LinePaths.GetSegment(shapes.Segments, point.Index, new LvcPoint(x, pivot), animation);
                SetStep(segment, x, i == 0 ? y : pixels[i - 1].Y, x, y);
                segmentsNow[point.Index] = segment;
                _ = fillPath.Commands.AddLast(segment);
                _ = strokePath.Commands.AddLast(segment);

                var created = UpdateCentredShape<TVisual>(chart, point, geometryFill, geometryStroke, x, y, size, new LvcPoint(x, pivot));

                LinePaths.SetHoverBand(point, x, y, band, size);
                UpdateDataLabel(chart, point, labelsPaint, x, pivot,
                    s => GetDataLabelPosition(x - size / 2f, y - size / 2f, size, size, s, y <= pivot));

                OnPointMeasured(point, created);
                _ = drawn.Add(point);
            }

            if (run[0].StackedValue is null)
            {
                fillPath.ClosingMethod = VectorClosingMethod.CloseToPivot;
                continue;
            }

            // a stacked area closes back along the top of the series below: down at the last X,
            // then the steps of the stack's start, walked backwards
            fillPath.ClosingMethod = VectorClosingMethod.NotClosed;
            var bottom = run.Select(p => yScaler.ToPixels(p.StackedValue!.Start)).ToArray();
            var last = run.Length - 1;
            var down = LinePaths.GetSegment(shapes.Bottom, 2 * run[last].Index + 1, new LvcPoint(pixels[last].X, pivot), animation);
            SetStep(down, pixels[last].X, bottom[last], pixels[last].X, bottom[last]);
            bottomNow[2 * run[last].Index + 1] = down;
            _ = fillPath.Commands.AddLast(down);
            for (var i = last; i > 0; i--)
            {
                var back = LinePaths.GetSegment(shapes.Bottom, 2 * run[i].Index, new LvcPoint(pixels[i].X, pivot), animation);
                SetStep(back, pixels[i].X, bottom[i - 1], pixels[i - 1].X, bottom[i - 1]);
                bottomNow[2 * run[i].Index] = back;
                _ = fillPath.Commands.AddLast(back);
            }
        }

        shapes.FadeFrom(runs.Count);
        shapes.Segments = segmentsNow;
        shapes.Bottom = bottomNow;

        RemoveStalePoints(chart, drawn);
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
    protected internal override Paint?[] GetPaintTasks() => [.. base.GetPaintTasks(), _geometryFill, _geometryStroke];

    private static void SetStep(Segment segment, float cornerX, float cornerY, float x, float y)
    {
        segment.Xi = segment.Xm = cornerX;
        segment.Yi = segment.Ym = cornerY;
        segment.Xj = x;
        segment.Yj = y;
    }
}
