using System.Collections.Generic;

namespace LiveChartsCore.Defaults;

/// <summary>
/// A node of a treemap: a leaf carries a value; a node with children weighs the sum of theirs.
/// </summary>
public class TreemapNode
{
    /// <summary>Initializes a node without a name.</summary>
    public TreemapNode() { }

    /// <summary>Initializes a leaf with a name and a value.</summary>
    public TreemapNode(string name, double value)
    {
        Name = name;
        Value = value;
    }

    /// <summary>Initializes a parent with a name and its children.</summary>
    public TreemapNode(string name, params TreemapNode[] children)
    {
        Name = name;
        Children = [.. children];
    }

    /// <summary>Gets or sets the name, the node's default label.</summary>
    public string Name { get; set; } = string.Empty;

    /// <summary>Gets or sets the value of a leaf (ignored once the node has children).</summary>
    public double Value { get; set; }

    /// <summary>Gets or sets the children.</summary>
    public List<TreemapNode> Children { get; set; } = [];

    /// <inheritdoc/>
    public override string ToString() => Name;
}
