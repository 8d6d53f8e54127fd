using System.Reflection;
using LiveChartsCore;

namespace LiveChartsGeneratedCode;

/// <summary>The names the tooltip and the legend show for series.</summary>
internal static class SeriesNames
{
    /// <summary>
    /// Gets the series' name (the public Name of the library series, which its interface only lets
    /// be set), or "Series n" when it has none.
    /// </summary>
    public static string Of(ISeries series) =>
        series.GetType().GetProperty("Name", BindingFlags.Public | BindingFlags.Instance)?.GetValue(series) as string is { Length: > 0 } name
            ? name
            : $"Series {series.SeriesId + 1}";
}
