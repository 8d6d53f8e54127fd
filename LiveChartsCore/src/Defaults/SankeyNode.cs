namespace LiveChartsCore.Defaults;

/// <summary>
/// A node of a sankey diagram, known by its name. Links point at node instances, so two nodes
/// with the same name are still two nodes.
/// </summary>
public class SankeyNode
{
    /// <summary>Initializes a node without a name.</summary>
    public SankeyNode() { }

    /// <summary>Initializes a node with a name.</summary>
    public SankeyNode(string name) => Name = name;

    /// <summary>Gets or sets the name, the node's default label.</summary>
    public string Name { get; set; } = string.Empty;

    /// <inheritdoc/>
    public override string ToString() => Name;
}
