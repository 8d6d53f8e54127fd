namespace LiveChartsCore;

/// <summary>
/// A flow of <see cref="Value"/> from the <see cref="Source"/> node to the <see cref="Target"/> node
/// of a sankey series. Nodes are matched by equality with the series' values.
/// </summary>
/// <typeparam name="TModel">The type of the nodes.</typeparam>
public class SankeyLink<TModel>
{
    /// <summary>Initializes an empty link.</summary>
    public SankeyLink() { }

    /// <summary>Initializes a link.</summary>
    public SankeyLink(TModel source, TModel target, double value)
    {
        Source = source;
        Target = target;
        Value = value;
    }

    /// <summary>Gets or sets the node the flow leaves.</summary>
    public TModel? Source { get; set; }

    /// <summary>Gets or sets the node the flow reaches.</summary>
    public TModel? Target { get; set; }

    /// <summary>Gets or sets the size of the flow.</summary>
    public double Value { get; set; }
}
