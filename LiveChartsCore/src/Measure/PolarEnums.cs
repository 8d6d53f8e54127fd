namespace LiveChartsCore.Measure;

/// <summary>Where a polar data label stands relative to its point or slice.</summary>
public enum PolarLabelsPosition
{
    /// <summary>Inside the slice, at its middle.</summary>
    Middle,
    /// <summary>Outside the slice, past its outer radius.</summary>
    Outer,
    /// <summary>At the start angle of the slice.</summary>
    Start,
    /// <summary>At the end angle of the slice.</summary>
    End,
    /// <summary>At the chart's centre.</summary>
    ChartCenter
}

/// <summary>Where a ring narrower than its room stands.</summary>
public enum RadialAlignment
{
    /// <summary>Against the outer edge.</summary>
    Outer,
    /// <summary>Centred in the room.</summary>
    Center,
    /// <summary>Against the inner edge.</summary>
    Inner
}

/// <summary>Whether a polar axis scales the angle or the radius.</summary>
public enum PolarAxisOrientation
{
    /// <summary>The angle.</summary>
    Angle,
    /// <summary>The radius.</summary>
    Radius
}
