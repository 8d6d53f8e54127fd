using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel.Sketches;

namespace LiveChartsCore.Kernel;

/// <summary>
/// A data point of a series on a chart: where it lies (<see cref="Coordinate"/>), the model it
/// came from, and the shapes that draw it.
/// </summary>
public class ChartPoint
{
    /// <summary>Initializes a point of a series on a chart.</summary>
    public ChartPoint(IChartView chart, ISeries series, object? model, int index)
    {
        Context = new ChartPointContext(chart, series, model, index);
    }

    /// <summary>Initializes a point that shares another point's context.</summary>
    protected ChartPoint(ChartPoint point)
    {
        Context = point.Context;
        Coordinate = point.Coordinate;
        StackedValue = point.StackedValue;
    }

    /// <summary>Gets the chart, the series, the model and the shapes of the point.</summary>
    public ChartPointContext Context { get; }

    /// <summary>Gets or sets where the point lies in chart values.</summary>
    public Coordinate Coordinate { get; set; }

    /// <summary>Gets whether the point is a gap (a null value).</summary>
    public bool IsEmpty => Coordinate.IsEmpty;

    /// <summary>Gets the index of the point in the series' values.</summary>
    public int Index => Context.Index;

    /// <summary>Gets the primary value (Y).</summary>
    public double PrimaryValue => Coordinate.PrimaryValue;

    /// <summary>Gets the secondary value (X).</summary>
    public double SecondaryValue => Coordinate.SecondaryValue;

    /// <summary>Gets or sets where the point stands in its stack; null when the series does not stack.</summary>
    public StackedValue? StackedValue { get; set; }

    /// <summary>Gets or sets whether the point's shapes leave the chart once their transitions land.</summary>
    public bool RemoveOnCompleted { get; set; }

    /// <inheritdoc/>
    public override string ToString() => $"{Context.Series}[{Index}] {Coordinate}";
}

/// <summary>
/// A point whose model, visual and label are typed.
/// </summary>
public class ChartPoint<TModel, TVisual, TLabel> : ChartPoint
{
    /// <summary>Initializes a typed view of a point.</summary>
    public ChartPoint(ChartPoint point) : base(point) { }

    /// <summary>Gets the model the point came from.</summary>
    public TModel? Model => Context.DataSource is TModel m ? m : default;

    /// <summary>Gets the shape that draws the point.</summary>
    public TVisual? Visual => Context.Visual is TVisual v ? v : default;

    /// <summary>Gets the data label of the point.</summary>
    public TLabel? Label => Context.Label is TLabel l ? l : default;
}

/// <summary>
/// What a point belongs to and what draws it.
/// </summary>
public class ChartPointContext(IChartView chart, ISeries series, object? dataSource, int index)
{
    /// <summary>Gets the chart.</summary>
    public IChartView Chart { get; } = chart;

    /// <summary>Gets the series.</summary>
    public ISeries Series { get; } = series;

    /// <summary>Gets or sets the model the point came from.</summary>
    public object? DataSource { get; set; } = dataSource;

    /// <summary>Gets or sets the index of the point in the series' values.</summary>
    public int Index { get; set; } = index;

    /// <summary>Gets or sets the shape that draws the point.</summary>
    public object? Visual { get; set; }

    /// <summary>Gets or sets the data label of the point.</summary>
    public object? Label { get; set; }

    /// <summary>Gets or sets further shapes of the point (error bars, links).</summary>
    public object? AdditionalVisuals { get; set; }

    /// <summary>Gets or sets the area where the pointer finds the point.</summary>
    public HoverArea? HoverArea { get; set; }
}

/// <summary>
/// Where a point stands in its stack.
/// </summary>
public class StackedValue
{
    /// <summary>Gets or sets where the point starts (the top of the one below).</summary>
    public double Start { get; set; }

    /// <summary>Gets or sets where the point ends.</summary>
    public double End { get; set; }

    /// <summary>Gets or sets the sum of the positive values of the stack.</summary>
    public double Total { get; set; }

    /// <summary>Gets or sets the sum of the negative values of the stack.</summary>
    public double NegativeTotal { get; set; }

    /// <summary>Gets the point's share of its stack (of the negative total for a negative value).</summary>
    public double Share => End - Start is var v && v < 0
        ? (NegativeTotal == 0 ? 0 : v / NegativeTotal)
        : (Total == 0 ? 0 : v / Total);
}
