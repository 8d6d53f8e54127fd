using System;

namespace LiveChartsCore.Painting;

/// <summary>How a paint draws: filling shapes, stroking their outlines, or both.</summary>
[Flags]
public enum PaintStyle
{
    /// <summary>Neither.</summary>
    None = 0,
    /// <summary>Fills shapes (and text).</summary>
    Fill = 1,
    /// <summary>Strokes outlines.</summary>
    Stroke = 2
}
