namespace LiveChartsCore.Drawing;

/// <summary>
/// Where an element is placed relative to its anchor.
/// </summary>
public enum Align
{
    /// <summary>At the start (left or top).</summary>
    Start,
    /// <summary>Centred.</summary>
    Middle,
    /// <summary>At the end (right or bottom).</summary>
    End
}
