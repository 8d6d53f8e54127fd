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
/// A heat series: one cell per point, centred at its X and Y and as large as the smallest step
/// between the points on each axis less <see cref="PointPadding"/>, coloured by its weight (the
/// tertiary value) along <see cref="HeatMap"/>: the weight's place in <see cref="WeightBounds"/>
/// is matched against <see cref="ColorStops"/> and the colours of the two stops around it are mixed.
/// </summary>
/// <typeparam name="TModel">The type of the values.</typeparam>
/// <typeparam name="TVisual">The cell, drawn in a color of its own.</typeparam>
/// <typeparam name="TLabel">The data label.</typeparam>
public abstract class CoreHeatSeries<TModel, TVisual, TLabel> : CartesianSeries<TModel, TVisual, TLabel>, IHeatSeries
    where TVisual : BoundedDrawnGeometry, IColoredGeometry, new()
    where TLabel : BaseLabelGeometry, new()
{
    private Paint? _paint = Paint.Default;
    private LvcColor[] _heatMap = [new(87, 103, 222), new(244, 67, 54)];
    private double[]? _colorStops;
    private Padding _pointPadding = new(4);
    private double? _minValue;
    private double? _maxValue;

    /// <summary>Initializes a heat series.</summary>
    protected CoreHeatSeries()
        : base(SeriesProperties.Heat | SeriesProperties.PrimaryAxisVerticalOrientation | SeriesProperties.Solid) { }

    /// <summary>Gets or sets the colours of the heat, from the lightest weight to the heaviest.</summary>
    public LvcColor[] HeatMap { get => _heatMap; set => SetProperty(ref _heatMap, value); }

    /// <summary>
    /// Gets or sets where each colour of <see cref="HeatMap"/> stands along the weight range, from 0
    /// to 1, one stop per colour; null (or a count that does not match) spreads the colours evenly.
    /// </summary>
    public double[]? ColorStops { get => _colorStops; set => SetProperty(ref _colorStops, value); }

    /// <summary>Gets or sets the space left inside each side of a cell, in pixels.</summary>
    public Padding PointPadding { get => _pointPadding; set => SetProperty(ref _pointPadding, value); }

    /// <summary>Gets or sets the weight of the first colour; null takes the lightest weight of the data.</summary>
    public double? MinValue { get => _minValue; set => SetProperty(ref _minValue, value); }

    /// <summary>Gets or sets the weight of the last colour; null takes the heaviest weight of the data.</summary>
    public double? MaxValue { get => _maxValue; set => SetProperty(ref _maxValue, value); }

    /// <summary>
    /// Gets the weight range the colours span at the last measure: the data's lightest and heaviest
    /// weights, replaced by <see cref="MinValue"/> and <see cref="MaxValue"/> when set.
    /// </summary>
    public Bounds WeightBounds { get; private set; } = new();

    /// <summary>Gets the data label of a point: the formatter's text, or its weight.</summary>
    public override string? GetDataLabelText(ChartPoint point) =>
        DataLabelsFormatter is null ? FormatValue(point.Coordinate.TertiaryValue) : base.GetDataLabelText(point);

    /// <summary>Gets the main tooltip text of a point: the formatter's text, or its weight.</summary>
    public override string? GetPrimaryToolTipText(ChartPoint point) =>
        YToolTipLabelFormatter is null ? FormatValue(point.Coordinate.TertiaryValue) : base.GetPrimaryToolTipText(point);

    /// <summary>
    /// Lays the cells out and colours them by weight, with their hover areas and data labels;
    /// points that left the data fade away.
    /// </summary>
    public override void Invalidate(Chart chart)
    {
        var points = Fetch(chart).Where(p => !p.IsEmpty).ToArray();
        var (xScaler, yScaler) = GetScalers(chart);
        var clip = GetClipRectangle(chart);

        var paint = ResolvePaint(ref _paint, SeriesColor, PaintStyle.Fill);
        var labelsPaint = ShowDataLabels ? ResolveDataLabelsPaint() : null;
        RegisterPaint(chart, paint, ZIndex, clip);
        RegisterPaint(chart, labelsPaint, ZIndex + 0.4, clip);

        var weights = new Bounds();
        foreach (var point in points) weights.AppendValue(point.Coordinate.TertiaryValue);
        WeightBounds = new Bounds(MinValue ?? (weights.IsEmpty ? 0 : weights.Min), MaxValue ?? (weights.IsEmpty ? 0 : weights.Max));

        var cellWidth = xScaler.MeasureInPixels(SmallestStep(points.Select(p => p.SecondaryValue)));
        var cellHeight = yScaler.MeasureInPixels(SmallestStep(points.Select(p => p.PrimaryValue)));
        var pad = PointPadding;
        var drawn = new HashSet<ChartPoint>();

        foreach (var point in points)
        {
            var cx = xScaler.ToPixels(point.SecondaryValue);
            var cy = yScaler.ToPixels(point.PrimaryValue);
            var x = cx - cellWidth / 2f + pad.Left;
            var y = cy - cellHeight / 2f + pad.Top;
            var w = Math.Max(cellWidth - pad.Left - pad.Right, 0);
            var h = Math.Max(cellHeight - pad.Top - pad.Bottom, 0);
            var color = GetColor(point.Coordinate.TertiaryValue, WeightBounds, HeatMap, ColorStops);

            var created = false;
            if (point.Context.Visual is not TVisual visual)
            {
                visual = new TVisual { X = cx, Y = cy, Width = 0, Height = 0, Color = color };
                SetAnimation(chart, visual);
                visual.CompleteTransition();
                point.Context.Visual = visual;
                created = true;
            }
            visual.X = x;
            visual.Y = y;
            visual.Width = w;
            visual.Height = h;
            visual.Color = color;
            visual.Opacity = 1;
            visual.RemoveOnCompleted = false;
            AddToPaint(chart, paint, visual);

            point.Context.HoverArea = (point.Context.HoverArea as RectangleHoverArea ?? new RectangleHoverArea())
                .SetDimensions(cx - cellWidth / 2f, cy - cellHeight / 2f, cellWidth, cellHeight);
            UpdateDataLabel(chart, point, labelsPaint, cx, cy, _ => new LvcPoint(cx, cy));

            OnPointMeasured(point, created);
            _ = drawn.Add(point);
        }

        RemoveStalePoints(chart, drawn);
    }

    /// <summary>
    /// Gets the colour of a weight: its place t (0 to 1) in the weight range is matched against the
    /// stops (evenly spread when null or not one per colour); t at a stop gives that stop's colour,
    /// t between two stops mixes their colours in proportion (alpha included); t before the first
    /// or after the last stop keeps the first or last colour. An empty range gives the first colour.
    /// </summary>
    public static LvcColor GetColor(double weight, Bounds range, LvcColor[] heatMap, double[]? stops)
    {
        if (heatMap.Length == 0) return LvcColor.Empty;
        if (heatMap.Length == 1) return heatMap[0];
        var t = range.Delta > 0 ? Math.Clamp((weight - range.Min) / range.Delta, 0, 1) : 0;
        var s = stops is not null && stops.Length == heatMap.Length
            ? stops
            : Enumerable.Range(0, heatMap.Length).Select(i => (double)i / (heatMap.Length - 1)).ToArray();

        if (t <= s[0]) return heatMap[0];
        for (var i = 1; i < s.Length; i++)
        {
            if (t > s[i]) continue;
            var span = s[i] - s[i - 1];
            var k = span <= 0 ? 1 : (t - s[i - 1]) / span;
            var (a, b) = (heatMap[i - 1], heatMap[i]);
            return new LvcColor(Mix(a.R, b.R, k), Mix(a.G, b.G, k), Mix(a.B, b.B, k), Mix(a.A, b.A, k));
        }
        return heatMap[^1];
    }

    /// <inheritdoc/>
    protected override void SoftDeletePoint(ChartPoint point, Chart chart)
    {
        ShrinkToCentre(point);
        base.SoftDeletePoint(point, chart);
    }

    /// <summary>Gets the miniature of the legend: a cell of the heaviest colour.</summary>
    public override IDrawnElement GetMiniatureGeometry(ChartPoint? point)
    {
        _ = ResolvePaint(ref _paint, SeriesColor, PaintStyle.Fill);
        var cell = (TVisual)base.GetMiniatureGeometry(point);
        if (HeatMap.Length > 0) cell.Color = HeatMap[^1];
        return cell;
    }

    /// <inheritdoc/>
    protected override Paint? GetMiniatureFill() => _paint;

    /// <inheritdoc/>
    protected internal override Paint?[] GetPaintTasks() => [.. base.GetPaintTasks(), _paint];

    private static double SmallestStep(IEnumerable<double> values)
    {
        var sorted = values.Distinct().OrderBy(v => v).ToArray();
        var step = double.MaxValue;
        for (var i = 1; i < sorted.Length; i++) step = Math.Min(step, sorted[i] - sorted[i - 1]);
        return step == double.MaxValue ? 1 : step;
    }

    private static byte Mix(byte a, byte b, double k) => (byte)Math.Round(a + (b - a) * k);
}
