using System;

namespace LiveChartsCore.Kernel;

/// <summary>
/// What kind of series a series is; the engines read it to lay series out.
/// </summary>
[Flags]
public enum SeriesProperties
{
    /// <summary>Nothing known.</summary>
    AllFlagsOff = 0,
    /// <summary>Drawn on a cartesian plane.</summary>
    CartesianSeries = 1 << 0,
    /// <summary>Bars (columns or rows).</summary>
    Bar = 1 << 1,
    /// <summary>Horizontal: values run along the X axis.</summary>
    PrimaryAxisHorizontalOrientation = 1 << 2,
    /// <summary>Vertical: values run along the Y axis.</summary>
    PrimaryAxisVerticalOrientation = 1 << 3,
    /// <summary>Values add up with the other series of its stack group.</summary>
    Stacked = 1 << 4,
    /// <summary>A line.</summary>
    Line = 1 << 5,
    /// <summary>A step line.</summary>
    StepLine = 1 << 6,
    /// <summary>Points placed freely.</summary>
    Scatter = 1 << 7,
    /// <summary>A pie or doughnut.</summary>
    PieSeries = 1 << 8,
    /// <summary>A gauge (a pie over one value).</summary>
    Gauge = 1 << 9,
    /// <summary>The background of a gauge.</summary>
    GaugeFill = 1 << 10,
    /// <summary>Drawn on a polar plane.</summary>
    Polar = 1 << 11,
    /// <summary>A polar line.</summary>
    PolarLine = 1 << 12,
    /// <summary>A box plot.</summary>
    BoxSeries = 1 << 13,
    /// <summary>A heat map.</summary>
    Heat = 1 << 14,
    /// <summary>A sankey diagram.</summary>
    Sankey = 1 << 15,
    /// <summary>A treemap.</summary>
    Treemap = 1 << 16,
    /// <summary>Its points own a geometry the pointer can be over.</summary>
    Solid = 1 << 17,
    /// <summary>Its points are best told apart by the pointer's X (line, step line and box series).</summary>
    PrefersXStrategyTooltips = 1 << 18,
    /// <summary>Its points are best told apart by the pointer's Y (row series).</summary>
    PrefersYStrategyTooltips = 1 << 19,
}
