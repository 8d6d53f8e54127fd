using System;
using System.Linq;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Painting;

namespace LiveChartsCore;

/// <summary>
/// The base of bar series: each index has a band on the axis of the indexes, shared by the bar
/// series of the chart (unless <see cref="IgnoresBarPosition"/>); a bar is as thick as its share
/// of the band less <see cref="Padding"/>, at most <see cref="MaxBarWidth"/>, with rounded corners
/// (<see cref="Rx"/>, <see cref="Ry"/>) and optional error bars.
/// </summary>
/// <typeparam name="TModel">The type of the values.</typeparam>
/// <typeparam name="TVisual">The bar.</typeparam>
/// <typeparam name="TLabel">The data label.</typeparam>
/// <typeparam name="TErrorGeometry">The line of an error bar.</typeparam>
public abstract class CoreBarSeries<TModel, TVisual, TLabel, TErrorGeometry>
    : StrokeAndFillCartesianSeries<TModel, TVisual, TLabel>, IBarSeries, IErrorSeries
    where TVisual : BoundedDrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
    where TErrorGeometry : BaseLineGeometry, new()
{
    private double _padding = 2;
    private double _maxBarWidth = 50;
    private bool _ignoresBarPosition;
    private double _rx;
    private double _ry;
    private bool _showError;
    private Paint? _errorPaint = Paint.Default;

    /// <summary>Initializes a bar series of the given kind.</summary>
    protected CoreBarSeries(SeriesProperties properties) : base(properties | SeriesProperties.Bar | SeriesProperties.Solid) { }

    /// <summary>Gets or sets the space between the bars of neighbouring indexes, in pixels.</summary>
    public double Padding { get => _padding; set => SetProperty(ref _padding, value); }

    /// <summary>Gets or sets the thickest a bar grows, in pixels.</summary>
    public double MaxBarWidth { get => _maxBarWidth; set => SetProperty(ref _maxBarWidth, value); }

    /// <summary>Gets or sets whether the bar takes the whole band instead of sharing it with the other bar series.</summary>
    public bool IgnoresBarPosition { get => _ignoresBarPosition; set => SetProperty(ref _ignoresBarPosition, value); }

    /// <summary>Gets or sets the horizontal corner radius, in pixels.</summary>
    public double Rx { get => _rx; set => SetProperty(ref _rx, value); }

    /// <summary>Gets or sets the vertical corner radius, in pixels.</summary>
    public double Ry { get => _ry; set => SetProperty(ref _ry, value); }

    /// <summary>Gets or sets whether the error bars of the points show.</summary>
    public bool ShowError { get => _showError; set => SetProperty(ref _showError, value); }

    /// <summary>Gets or sets the paint of the error bars; null draws none.</summary>
    public Paint? ErrorPaint { get => _errorPaint; set => SetPaintProperty(ref _errorPaint, value, PaintStyle.Stroke); }

    /// <inheritdoc/>
    protected override bool IncludesErrorInBounds => ShowError;

    /// <summary>
    /// Gets where the series' bars stand across their band, relative to the band's centre, and how
    /// thick they are, in pixels: the band (the smallest step between indexes) less <see cref="Padding"/>
    /// is split among the bar series sharing it, each share at most <see cref="MaxBarWidth"/>, and
    /// the shares are centred on the index.
    /// </summary>
    /// <param name="chart">The chart, which tells the series' position among the bar series.</param>
    /// <param name="band">The band of an index, in pixels.</param>
    public (float Offset, float Thickness) GetBarPlacement(Chart chart, float band)
    {
        var (position, count) = chart is CartesianChartEngine cartesian ? cartesian.GetBarPosition(this) : (0, 1);
        var thickness = (float)Math.Min(Math.Max(band - Padding, 0) / count, MaxBarWidth);
        return (-thickness * count / 2f + position * thickness, thickness);
    }

    /// <summary>Gets the smallest step between the indexes (secondary values) of the points, 1 when there is none.</summary>
    protected static double GetIndexStep(ChartPoint[] points)
    {
        var xs = points.Where(p => !p.IsEmpty).Select(p => p.SecondaryValue).Distinct().OrderBy(x => x).ToArray();
        var step = double.MaxValue;
        for (var i = 1; i < xs.Length; i++) step = Math.Min(step, xs[i] - xs[i - 1]);
        return step == double.MaxValue ? 1 : step;
    }

    /// <summary>Resolves the paint of the error bars when they show (default: the theme's text color).</summary>
    protected Paint? ResolveErrorPaint() => ShowError ? ResolvePaint(ref _errorPaint, LiveCharts.DefaultTextColor, PaintStyle.Stroke) : null;

    /// <summary>Sets the corner radius of a bar; backends whose bar shapes have corners override it.</summary>
    protected virtual void SetCornerRadius(TVisual visual, float rx, float ry) { }

    /// <inheritdoc/>
    protected override void SoftDeletePoint(ChartPoint point, Chart chart)
    {
        ShrinkToCentre(point);
        base.SoftDeletePoint(point, chart);
    }

    /// <inheritdoc/>
    protected override Paint? GetMiniatureFill() => Fill;

    /// <inheritdoc/>
    protected override Paint? GetMiniatureStroke() => ReferenceEquals(Stroke, Paint.Default) ? null : Stroke;

    /// <summary>Gets the miniature of the legend; the default fill takes the series color.</summary>
    public override IDrawnElement GetMiniatureGeometry(ChartPoint? point)
    {
        _ = ResolveFill(255);
        return base.GetMiniatureGeometry(point);
    }

    /// <inheritdoc/>
    protected internal override Paint?[] GetPaintTasks() => [.. base.GetPaintTasks(), _errorPaint];
}
