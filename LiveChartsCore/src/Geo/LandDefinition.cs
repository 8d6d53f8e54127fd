namespace LiveChartsCore.Geo;

/// <summary>
/// A land (a country, a region) of a map, named by its short and full names.
/// </summary>
public class LandDefinition(string shortName, string name)
{
    /// <summary>Gets the short name (e.g. an ISO code).</summary>
    public string ShortName { get; } = shortName;

    /// <summary>Gets the name.</summary>
    public string Name { get; } = name;
}
