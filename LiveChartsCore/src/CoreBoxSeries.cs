using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.Painting;

namespace LiveChartsCore;

/// <summary>
/// A box series: at each index a box from the first to the third quartile crossed by the median,
/// with whiskers out to the minimum and the maximum. A point's coordinate holds them as: primary =
/// maximum, tertiary = third quartile, quaternary = first quartile, quinary = minimum, senary = median.
/// Boxes share the band of their index with the other box series, like bars.
/// </summary>
/// <typeparam name="TModel">The type of the values.</typeparam>
/// <typeparam name="TVisual">The box.</typeparam>
/// <typeparam name="TLabel">The data label.</typeparam>
public abstract class CoreBoxSeries<TModel, TVisual, TLabel> : StrokeAndFillCartesianSeries<TModel, TVisual, TLabel>, IBoxSeries
    where TVisual : BaseBoxGeometry, new()
    where TLabel : BaseLabelGeometry, new()
{
    private double _maxBarWidth = 25;
    private double _padding = 5;

    /// <summary>Initializes a box series.</summary>
    protected CoreBoxSeries()
        : base(SeriesProperties.BoxSeries | SeriesProperties.PrimaryAxisVerticalOrientation | SeriesProperties.Solid | SeriesProperties.PrefersXStrategyTooltips) { }

    /// <summary>Gets or sets the widest a box grows, in pixels.</summary>
    public double MaxBarWidth { get => _maxBarWidth; set => SetProperty(ref _maxBarWidth, value); }

    /// <summary>Gets or sets the space between the boxes of neighbouring indexes, in pixels.</summary>
    public double Padding { get => _padding; set => SetProperty(ref _padding, value); }

    /// <summary>Gets the range of the series: the indexes on X, from the smallest minimum to the largest maximum on Y.</summary>
    public override SeriesBounds GetBounds(Chart chart, ICartesianAxis secondaryAxis, ICartesianAxis primaryAxis)
    {
        var bounds = base.GetBounds(chart, secondaryAxis, primaryAxis);
        foreach (var point in DataFactory.GetPoints(chart.View))
            if (!point.IsEmpty) bounds.Bounds.PrimaryBounds.AppendValue(point.Coordinate.QuinaryValue);
        return bounds;
    }

    /// <summary>Gets the tooltip text of a box: its five values.</summary>
    public override string? GetPrimaryToolTipText(ChartPoint point)
    {
        if (YToolTipLabelFormatter is not null) return base.GetPrimaryToolTipText(point);
        var c = point.Coordinate;
        return string.Format(CultureInfo.CurrentCulture, "Max {0}, Q3 {1}, Median {2}, Q1 {3}, Min {4}",
            Round(c.PrimaryValue), Round(c.TertiaryValue), Round(c.SenaryValue), Round(c.QuaternaryValue), Round(c.QuinaryValue));
    }

    /// <summary>
    /// Lays the boxes out: each in its share of its index's band (the band less <see cref="Padding"/>,
    /// at most <see cref="MaxBarWidth"/>), with its hover area and data label; points that left the
    /// data shrink away.
    /// </summary>
    public override void Invalidate(Chart chart)
    {
        var points = Fetch(chart).Where(p => !p.IsEmpty).ToArray();
        var (xScaler, yScaler) = GetScalers(chart);
        var clip = GetClipRectangle(chart);

        var fill = ResolveFill(90);
        var stroke = ResolveStroke(2);
        var labelsPaint = ShowDataLabels ? ResolveDataLabelsPaint() : null;
        RegisterPaint(chart, fill, ZIndex, clip);
        RegisterPaint(chart, stroke, ZIndex + 0.1, clip);
        RegisterPaint(chart, labelsPaint, ZIndex + 0.4, clip);

        var xs = points.Select(p => p.SecondaryValue).Distinct().OrderBy(x => x).ToArray();
        var step = 1d;
        if (xs.Length > 1) step = xs.Zip(xs.Skip(1), (a, b) => b - a).Min();
        var band = xScaler.MeasureInPixels(step);
        var (position, count) = chart is CartesianChartEngine cartesian ? cartesian.GetBarPosition(this) : (0, 1);
        var width = (float)Math.Min(Math.Max(band - Padding, 0) / count, MaxBarWidth);
        var drawn = new HashSet<ChartPoint>();

        foreach (var point in points)
        {
            var c = point.Coordinate;
            var left = xScaler.ToPixels(c.SecondaryValue) - width * count / 2f + position * width;
            var max = yScaler.ToPixels(c.PrimaryValue);
            var min = yScaler.ToPixels(c.QuinaryValue);
            var median = yScaler.ToPixels(c.SenaryValue);

            var created = false;
            if (point.Context.Visual is not TVisual visual)
            {
                visual = new TVisual { X = left, Y = median, Width = width, Height = 0, ThirdQuartile = median, FirstQuartile = median, Median = median };
                SetAnimation(chart, visual);
                visual.CompleteTransition();
                point.Context.Visual = visual;
                created = true;
            }
            visual.X = left;
            visual.Width = width;
            visual.Y = max;
            visual.Height = min - max;
            visual.ThirdQuartile = yScaler.ToPixels(c.TertiaryValue);
            visual.FirstQuartile = yScaler.ToPixels(c.QuaternaryValue);
            visual.Median = median;
            visual.Opacity = 1;
            visual.RemoveOnCompleted = false;
            AddToPaint(chart, fill, visual);
            AddToPaint(chart, stroke, visual);

            var top = Math.Min(max, min);
            var height = Math.Abs(min - max);
            point.Context.HoverArea = (point.Context.HoverArea as RectangleHoverArea ?? new RectangleHoverArea())
                .SetDimensions(left, top, width, height);
            UpdateDataLabel(chart, point, labelsPaint, left + width / 2f, median,
                s => GetDataLabelPosition(left, top, width, height, s, true));

            OnPointMeasured(point, created);
            _ = drawn.Add(point);
        }

        RemoveStalePoints(chart, drawn);
    }

    /// <inheritdoc/>
    protected override void SoftDeletePoint(ChartPoint point, Chart chart)
    {
        if (point.Context.Visual is TVisual visual)
        {
            var median = visual.Median;
            visual.Y = median;
            visual.Height = 0;
            visual.ThirdQuartile = visual.FirstQuartile = median;
        }
        base.SoftDeletePoint(point, chart);
    }

    /// <summary>Gets the miniature of the legend; default paints take the series color.</summary>
    public override IDrawnElement GetMiniatureGeometry(ChartPoint? point)
    {
        _ = ResolveFill(90);
        _ = ResolveStroke(2);
        var box = (TVisual)base.GetMiniatureGeometry(point);
        var size = (float)MiniatureShapeSize;
        box.ThirdQuartile = size / 4f;
        box.FirstQuartile = size * 3f / 4f;
        box.Median = size / 2f;
        return box;
    }

    /// <inheritdoc/>
    protected override Paint? GetMiniatureFill() => Fill;

    /// <inheritdoc/>
    protected override Paint? GetMiniatureStroke() => Stroke;

    private static double Round(double value) => Math.Round(value, 2);
}
