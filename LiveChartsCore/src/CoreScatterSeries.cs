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
/// A scatter series: a shape at each point's X and Y. When weighted, a point's size goes from
/// <see cref="MinGeometrySize"/> (lightest weight) to <see cref="GeometrySize"/> (heaviest); the
/// weight is the point's tertiary value.
/// </summary>
/// <typeparam name="TModel">The type of the values.</typeparam>
/// <typeparam name="TVisual">The shape drawn at each point.</typeparam>
/// <typeparam name="TLabel">The data label.</typeparam>
/// <typeparam name="TErrorGeometry">The line of an error bar.</typeparam>
public abstract class CoreScatterSeries<TModel, TVisual, TLabel, TErrorGeometry>
    : StrokeAndFillCartesianSeries<TModel, TVisual, TLabel>, IScatterSeries, IErrorSeries
    where TVisual : BoundedDrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
    where TErrorGeometry : BaseLineGeometry, new()
{
    private double _minGeometrySize = 6;
    private double _geometrySize = 24;
    private bool _showError;
    private Paint? _errorPaint = Paint.Default;
    private int? _stackGroup;

    /// <summary>Initializes a scatter series.</summary>
    protected CoreScatterSeries()
        : base(SeriesProperties.Scatter | SeriesProperties.PrimaryAxisVerticalOrientation | SeriesProperties.Solid) { }

    /// <summary>Gets whether the point sizes follow their weights (the two sizes differ).</summary>
    public bool IsWeighted => MinGeometrySize != GeometrySize;

    /// <summary>Gets or sets the size of the lightest point, in pixels.</summary>
    public double MinGeometrySize { get => _minGeometrySize; set => SetProperty(ref _minGeometrySize, value); }

    /// <summary>Gets or sets the size of the points (of the heaviest, when weighted), in pixels.</summary>
    public double GeometrySize { get => _geometrySize; set => SetProperty(ref _geometrySize, value); }

    /// <summary>Gets or sets whether the error bars of the points show.</summary>
    public bool ShowError { get => _showError; set => SetProperty(ref _showError, value); }

    /// <summary>Gets or sets the paint of the error bars; null draws none.</summary>
    public Paint? ErrorPaint { get => _errorPaint; set => SetPaintProperty(ref _errorPaint, value, PaintStyle.Stroke); }

    /// <summary>
    /// Gets or sets the stack group: scatter series of the same group share their weight range, so
    /// their sizes compare; null keeps the series' own range.
    /// </summary>
    public int? StackGroup { get => _stackGroup; set => SetProperty(ref _stackGroup, value); }

    /// <inheritdoc/>
    protected override bool IncludesErrorInBounds => ShowError;

    /// <inheritdoc/>
    public override int GetStackGroup() => StackGroup ?? 0;

    /// <summary>
    /// Lays the points out: a shape centred at each point, sized by its weight when weighted, with
    /// its hover area, error bars and data label; points that left the data shrink away.
    /// </summary>
    public override void Invalidate(Chart chart)
    {
        var points = Fetch(chart).Where(p => !p.IsEmpty).ToArray();
        var (xScaler, yScaler) = GetScalers(chart);
        var clip = GetClipRectangle(chart);

        var fill = ResolveFill(120);
        var stroke = ResolveStroke(2);
        var errorPaint = ShowError ? ResolvePaint(ref _errorPaint, LiveCharts.DefaultTextColor, PaintStyle.Stroke) : null;
        var labelsPaint = ShowDataLabels ? ResolveDataLabelsPaint() : null;
        RegisterPaint(chart, fill, ZIndex, clip);
        RegisterPaint(chart, stroke, ZIndex + 0.1, clip);
        RegisterPaint(chart, errorPaint, ZIndex + 0.15, clip);
        RegisterPaint(chart, labelsPaint, ZIndex + 0.4, clip);

        var weights = GetWeightBounds(chart);
        var animation = chart.GetAnimation(AnimationsSpeed, EasingFunction);
        var drawn = new HashSet<ChartPoint>();

        foreach (var point in points)
        {
            var x = xScaler.ToPixels(point.SecondaryValue);
            var y = yScaler.ToPixels(point.PrimaryValue);
            var size = GetSize(point.Coordinate.TertiaryValue, weights);
            var created = UpdateCentredShape<TVisual>(chart, point, fill, stroke, x, y, size, new LvcPoint(x, y));

            var hover = Math.Max(size, 16f);
            point.Context.HoverArea = (point.Context.HoverArea as RectangleHoverArea ?? new RectangleHoverArea())
                .SetDimensions(x - hover / 2f, y - hover / 2f, hover, hover);

            var c = point.Coordinate;
            var e = c.PointError;
            ErrorBars.Update<TErrorGeometry>(chart, point, errorPaint, _errorPaint, animation, x, y,
                (x, yScaler.ToPixels(c.PrimaryValue - e.Yi), x, yScaler.ToPixels(c.PrimaryValue + e.Yj)),
                (xScaler.ToPixels(c.SecondaryValue - e.Xi), y, xScaler.ToPixels(c.SecondaryValue + e.Xj), y));
            UpdateDataLabel(chart, point, labelsPaint, x, y,
                s => GetDataLabelPosition(x - size / 2f, y - size / 2f, size, size, s, true));

            OnPointMeasured(point, created);
            _ = drawn.Add(point);
        }

        RemoveStalePoints(chart, drawn);
    }

    /// <summary>
    /// Gets the size of a point of the given weight: <see cref="GeometrySize"/> when not weighted or
    /// when every weight is the same, else from <see cref="MinGeometrySize"/> to <see cref="GeometrySize"/>
    /// along the weight range.
    /// </summary>
    protected float GetSize(double weight, Bounds weights)
    {
        if (!IsWeighted || weights.IsEmpty || weights.Delta == 0) return (float)GeometrySize;
        var t = Math.Clamp((weight - weights.Min) / weights.Delta, 0, 1);
        return (float)(MinGeometrySize + t * (GeometrySize - MinGeometrySize));
    }

    /// <summary>Gets the weight range of the series' points, joined with the other scatter series of its stack group.</summary>
    protected Bounds GetWeightBounds(Chart chart)
    {
        var bounds = new Bounds();
        IEnumerable<CoreScatterSeries<TModel, TVisual, TLabel, TErrorGeometry>> group = StackGroup is int g
            ? chart.Series.OfType<CoreScatterSeries<TModel, TVisual, TLabel, TErrorGeometry>>().Where(s => s.StackGroup == g)
            : [this];
        foreach (var series in group)
            foreach (var point in series.DataFactory.GetPoints(chart.View))
                if (!point.IsEmpty) bounds.AppendValue(point.Coordinate.TertiaryValue);
        return bounds;
    }

    /// <inheritdoc/>
    protected override void SoftDeletePoint(ChartPoint point, Chart chart)
    {
        ShrinkToCentre(point);
        base.SoftDeletePoint(point, chart);
    }

    /// <inheritdoc/>
    protected override Paint? GetMiniatureFill() => Fill;

    /// <inheritdoc/>
    protected override Paint? GetMiniatureStroke() => Stroke;

    /// <summary>Gets the miniature of the legend; default paints take the series color.</summary>
    public override IDrawnElement GetMiniatureGeometry(ChartPoint? point)
    {
        _ = ResolveFill(120);
        _ = ResolveStroke(2);
        return base.GetMiniatureGeometry(point);
    }

    /// <inheritdoc/>
    protected internal override Paint?[] GetPaintTasks() => [.. base.GetPaintTasks(), _errorPaint];
}
