namespace LiveChartsCore;

/// <summary>
/// How a sankey series places its nodes.
/// </summary>
public enum SankeyLayoutKind
{
    /// <summary>Nodes are bars in columns by link depth (sources on the left), joined by ribbons.</summary>
    Column,

    /// <summary>Nodes are arc segments around a circle, joined by chord ribbons through the centre.</summary>
    Circular
}

/// <summary>
/// Where the label of a sankey node stands.
/// </summary>
public enum SankeyLabelPosition
{
    /// <summary>
    /// Away from the diagram: left of the first column's bars and right of the others; outside the
    /// ring in the circular layout.
    /// </summary>
    Outside,

    /// <summary>
    /// Towards the diagram's middle: right of bars in the left half, left of bars in the right half;
    /// inside the ring in the circular layout.
    /// </summary>
    Inside,

    /// <summary>Over the middle of the node.</summary>
    Center,

    /// <summary>No labels.</summary>
    None
}
