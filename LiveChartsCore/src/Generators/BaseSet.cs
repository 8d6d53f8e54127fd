using System.Collections.Generic;

namespace LiveChartsCore.Generators;

/// <summary>
/// Series declared in markup that replace the content of a chart's series collection.
/// </summary>
public class BaseSet
{
    /// <summary>Gets the series the set puts in a chart.</summary>
    public List<ISeries> Series { get; } = [];

    /// <summary>Replaces the content of a chart's series collection with the set's series.</summary>
    public void ApplyTo(ICollection<ISeries> target)
    {
        target.Clear();
        foreach (var series in Series) target.Add(series);
    }
}
