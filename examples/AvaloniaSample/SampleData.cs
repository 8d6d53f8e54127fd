using System.Collections.Generic;
using LiveChartsCore;
using LiveChartsCore.Defaults;

namespace AvaloniaSample;

/// <summary>The data the sample's sankey and treemap charts show.</summary>
public static class SampleData
{
    private static readonly SankeyNode Solar = new("Solar"), Wind = new("Wind"), Gas = new("Gas"),
        Grid = new("Grid"), Homes = new("Homes"), Industry = new("Industry"), Losses = new("Losses");

    /// <summary>Gets the energy sources, the grid and the uses.</summary>
    public static SankeyNode[] EnergyNodes { get; } = [Solar, Wind, Gas, Grid, Homes, Industry, Losses];

    /// <summary>Gets the flows of energy between them.</summary>
    public static List<SankeyLink<SankeyNode>> EnergyFlows { get; } =
    [
        new(Solar, Grid, 30), new(Wind, Grid, 45), new(Gas, Grid, 25), new(Gas, Industry, 20),
        new(Grid, Homes, 50), new(Grid, Industry, 38), new(Grid, Losses, 12),
    ];

    /// <summary>Gets a budget split into departments and teams.</summary>
    public static TreemapNode[] Budget { get; } =
    [
        new("Engineering", new TreemapNode("Platform", 40), new TreemapNode("Apps", 30), new TreemapNode("Data", 20)),
        new("Sales", new TreemapNode("Europe", 25), new TreemapNode("Americas", 35)),
        new("Support", 18),
        new("Office", 9),
    ];
}
