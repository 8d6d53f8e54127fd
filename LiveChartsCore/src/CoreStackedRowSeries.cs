using System.Collections.Generic;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;

namespace LiveChartsCore;

/// <summary>
/// A stacked row series: its values add up with those of the other stacked rows of its
/// <see cref="StackGroup"/>, index by index (positive values to the right, negative ones to the
/// left), and the rows of one group share one position in the band.
/// </summary>
/// <typeparam name="TModel">The type of the values.</typeparam>
/// <typeparam name="TVisual">The bar.</typeparam>
/// <typeparam name="TLabel">The data label.</typeparam>
/// <typeparam name="TErrorGeometry">The line of an error bar.</typeparam>
public abstract class CoreStackedRowSeries<TModel, TVisual, TLabel, TErrorGeometry>
    : CoreRowSeries<TModel, TVisual, TLabel, TErrorGeometry>
    where TVisual : BoundedDrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
    where TErrorGeometry : BaseLineGeometry, new()
{
    private int _stackGroup;

    /// <summary>Initializes a stacked row series.</summary>
    protected CoreStackedRowSeries() : base(SeriesProperties.Stacked) { }

    /// <summary>Gets or sets the stack group: only series of the same group add up.</summary>
    public int StackGroup { get => _stackGroup; set => SetProperty(ref _stackGroup, value); }

    /// <inheritdoc/>
    public override int GetStackGroup() => StackGroup;

    /// <summary>Gets the points, stacked on the chart's stacks.</summary>
    public override IEnumerable<ChartPoint> Fetch(Chart chart) => StackedSeries.Stack(this, chart, base.Fetch(chart));

    /// <summary>Gets the tooltip text of a point: its value and its share of the stack.</summary>
    public override string? GetPrimaryToolTipText(ChartPoint point) =>
        YToolTipLabelFormatter is null ? StackedSeries.ToolTipText(point) : base.GetPrimaryToolTipText(point);
}
