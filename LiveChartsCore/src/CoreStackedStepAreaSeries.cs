using System.Collections.Generic;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;

namespace LiveChartsCore;

/// <summary>
/// A stacked step area series: its values add up with those of the other stacked step areas of
/// its stack group, index by index, and its area runs from the top of the series below to its
/// own step line.
/// </summary>
/// <typeparam name="TModel">The type of the values.</typeparam>
/// <typeparam name="TVisual">The shape drawn at each point.</typeparam>
/// <typeparam name="TLabel">The data label.</typeparam>
/// <typeparam name="TPathGeometry">The path of the line and of its area.</typeparam>
public abstract class CoreStackedStepAreaSeries<TModel, TVisual, TLabel, TPathGeometry>
    : CoreStepLineSeries<TModel, TVisual, TLabel, TPathGeometry>
    where TVisual : BoundedDrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
    where TPathGeometry : BaseVectorGeometry, new()
{
    /// <summary>Initializes a stacked step area series.</summary>
    protected CoreStackedStepAreaSeries()
        : base(SeriesProperties.StepLine | SeriesProperties.Stacked | SeriesProperties.PrimaryAxisVerticalOrientation | SeriesProperties.Solid | SeriesProperties.PrefersXStrategyTooltips) { }

    /// <summary>Gets the points, stacked on the chart's stacks.</summary>
    public override IEnumerable<ChartPoint> Fetch(Chart chart) => StackedSeries.Stack(this, chart, base.Fetch(chart));

    /// <summary>Gets the range of the stacks the series reaches, from their starts to their ends.</summary>
    public override SeriesBounds GetBounds(Chart chart, ICartesianAxis secondaryAxis, ICartesianAxis primaryAxis) =>
        StackedSeries.WithStarts(base.GetBounds(chart, secondaryAxis, primaryAxis), DataFactory.GetPoints(chart.View), false);

    /// <summary>Gets the tooltip text of a point: its value and its share of the stack.</summary>
    public override string? GetPrimaryToolTipText(ChartPoint point) =>
        YToolTipLabelFormatter is null ? StackedSeries.ToolTipText(point) : base.GetPrimaryToolTipText(point);
}
