namespace LiveChartsCore;

/// <summary>
/// How a sankey series places its nodes.
/// </summary>
public enum SankeyLayoutKind
{
    /// <summary>A flat flow diagram: nodes are bars in columns by link depth (sources on the left), joined by ribbons.</summary>
    Cartesian,

    /// <summary>Nodes are arc segments around a full circle sharing one centre, joined by chord ribbons through it.</summary>
    Arc,

    /// <summary>
    /// As <see cref="Arc"/>, but the nodes share the angular span of the series' arc span degrees,
    /// centred on the top of the circle.
    /// </summary>
    PolarArc
}

/// <summary>
/// Where the label of a sankey node stands.
/// </summary>
public enum SankeyLabelPosition
{
    /// <summary>
    /// Away from the diagram: left of the first column's bars and right of the others; outside the
    /// ring in the arc layouts.
    /// </summary>
    Outside,

    /// <summary>
    /// Towards the diagram's middle: right of bars in the left half, left of bars in the right half;
    /// inside the ring in the arc layouts.
    /// </summary>
    Inside,

    /// <summary>Over the middle of the node.</summary>
    Center,

    /// <summary>No labels.</summary>
    None
}
