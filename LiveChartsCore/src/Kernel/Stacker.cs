using System.Collections.Generic;

namespace LiveChartsCore.Kernel;

/// <summary>
/// The stacks of a chart's stacked series: values add up per X (the index for plain values),
/// stack group and series kind, positive and negative values apart, in the order the series are
/// stacked. Each point gets its <see cref="StackedValue"/>; the totals of a stack reach every
/// point of it.
/// </summary>
public class Stacker
{
    private readonly Dictionary<(SeriesProperties Kind, int Group, double X), StackCell> _stacks = [];
    private readonly HashSet<ISeries> _stacked = [];

    /// <summary>
    /// Puts the points of a series on their stacks: a positive value starts at the top of the
    /// positive values stacked before it, a negative one at the bottom of the negative ones. A
    /// series is stacked once; later calls leave its points as they are. Gaps get no stacked value.
    /// </summary>
    public void Stack(ISeries series, IEnumerable<ChartPoint> points)
    {
        if (!_stacked.Add(series)) return;
        var kind = series.SeriesProperties & (SeriesProperties.Bar | SeriesProperties.Line | SeriesProperties.StepLine |
            SeriesProperties.PrimaryAxisHorizontalOrientation | SeriesProperties.PrimaryAxisVerticalOrientation);
        var group = series.GetStackGroup();

        foreach (var point in points)
        {
            if (point.IsEmpty)
            {
                point.StackedValue = null;
                continue;
            }
            var key = (kind, group, point.SecondaryValue);
            if (!_stacks.TryGetValue(key, out var stack)) _stacks[key] = stack = new StackCell();

            var value = point.PrimaryValue;
            var stacked = new StackedValue();
            if (value >= 0)
            {
                stacked.Start = stack.Positive;
                stack.Positive += value;
                stacked.End = stack.Positive;
            }
            else
            {
                stacked.Start = stack.Negative;
                stack.Negative += value;
                stacked.End = stack.Negative;
            }
            stack.Values.Add(stacked);
            foreach (var v in stack.Values)
            {
                v.Total = stack.Positive;
                v.NegativeTotal = stack.Negative;
            }
            point.StackedValue = stacked;
        }
    }

    private sealed class StackCell
    {
        public double Positive { get; set; }

        public double Negative { get; set; }

        public List<StackedValue> Values { get; } = [];
    }
}
