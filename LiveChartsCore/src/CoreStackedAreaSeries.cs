using System.Collections.Generic;
using System.Linq;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;

namespace LiveChartsCore;

/// <summary>
/// A stacked area series: a line series whose values add up with those of the other stacked
/// areas of its stack group, index by index; its line runs along the top of its stack and its
/// area down to the top of the series below.
/// </summary>
/// <typeparam name="TModel">The type of the values.</typeparam>
/// <typeparam name="TVisual">The shape drawn at each point.</typeparam>
/// <typeparam name="TLabel">The data label.</typeparam>
/// <typeparam name="TPathGeometry">The path of the line and of its area.</typeparam>
/// <typeparam name="TLineGeometry">The line of an error bar.</typeparam>
public abstract class CoreStackedAreaSeries<TModel, TVisual, TLabel, TPathGeometry, TLineGeometry>
    : CoreLineSeries<TModel, TVisual, TLabel, TPathGeometry, TLineGeometry>
    where TVisual : BoundedDrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
    where TPathGeometry : BaseVectorGeometry, new()
    where TLineGeometry : BaseLineGeometry, new()
{
    private readonly Dictionary<IChartView, Dictionary<int, Segment>> _bottoms = [];
    private readonly Dictionary<IChartView, Dictionary<int, Segment>> _bottomsNow = [];

    /// <summary>Initializes a stacked area series.</summary>
    protected CoreStackedAreaSeries()
    {
        SeriesProperties |= SeriesProperties.Stacked;
    }

    /// <summary>Gets the points, stacked on the chart's stacks.</summary>
    public override IEnumerable<ChartPoint> Fetch(Chart chart) => StackedSeries.Stack(this, chart, base.Fetch(chart));

    /// <summary>Gets the range of the stacks the series reaches, from their starts to their ends.</summary>
    public override SeriesBounds GetBounds(Chart chart, ICartesianAxis secondaryAxis, ICartesianAxis primaryAxis) =>
        StackedSeries.WithStarts(base.GetBounds(chart, secondaryAxis, primaryAxis), DataFactory.GetPoints(chart.View), false);

    /// <summary>Gets the tooltip text of a point: its value and its share of the stack.</summary>
    public override string? GetPrimaryToolTipText(ChartPoint point) =>
        YToolTipLabelFormatter is null ? StackedSeries.ToolTipText(point) : base.GetPrimaryToolTipText(point);

    /// <inheritdoc/>
    public override void Invalidate(Chart chart)
    {
        _bottomsNow[chart.View] = [];
        base.Invalidate(chart);
        _bottoms[chart.View] = _bottomsNow[chart.View];
    }

    /// <summary>
    /// Closes the area along the top of the series below: straight down at the last point, then
    /// back along the curve of the stack's starts (drawn with the same smoothness).
    /// </summary>
    protected override void OnAreaPathBuilt(Chart chart, TPathGeometry area, ChartPoint[] run, LvcPoint[] pixels, Scaler xScaler, Scaler yScaler)
    {
        if (run.Length == 0 || run[0].StackedValue is null) return;
        area.ClosingMethod = VectorClosingMethod.NotClosed;
        if (!_bottoms.TryGetValue(chart.View, out var known)) _bottoms[chart.View] = known = [];
        var now = _bottomsNow[chart.View];

        var bottom = run.Select((p, i) => new LvcPoint(pixels[i].X, yScaler.ToPixels(p.StackedValue!.Start))).ToArray();
        var forward = new Segment();
        var last = run.Length - 1;

        var down = GetBottomSegment(chart, known, now, 2 * run[last].Index + 1, area.Pivot, pixels[last].X);
        down.Xi = pixels[last].X;
        down.Yi = pixels[last].Y;
        down.Xm = down.Xj = bottom[last].X;
        down.Ym = down.Yj = bottom[last].Y;
        _ = area.Commands.AddLast(down);

        for (var i = last; i > 0; i--)
        {
            SetSegment(forward, bottom, i, LineSmoothness);
            var back = GetBottomSegment(chart, known, now, 2 * run[i].Index, area.Pivot, pixels[i].X);
            back.Xi = forward.Xm;
            back.Yi = forward.Ym;
            back.Xm = forward.Xi;
            back.Ym = forward.Yi;
            back.Xj = bottom[i - 1].X;
            back.Yj = bottom[i - 1].Y;
            _ = area.Commands.AddLast(back);
        }
    }

    /// <inheritdoc/>
    protected override void ForgetSeriesShapes(Chart chart)
    {
        _ = _bottoms.Remove(chart.View);
        _ = _bottomsNow.Remove(chart.View);
        base.ForgetSeriesShapes(chart);
    }

    private Segment GetBottomSegment(Chart chart, Dictionary<int, Segment> known, Dictionary<int, Segment> now, int id, float pivot, float x)
    {
        var segment = LinePaths.GetSegment(known, id, new LvcPoint(x, pivot), chart.GetAnimation(AnimationsSpeed, EasingFunction));
        now[id] = segment;
        return segment;
    }
}
