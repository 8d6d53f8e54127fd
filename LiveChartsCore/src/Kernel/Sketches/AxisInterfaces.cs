using System;
using LiveChartsCore.Drawing;
using LiveChartsCore.Measure;

namespace LiveChartsCore.Kernel.Sketches;

/// <summary>
/// An axis: a dimension of a chart with its limits.
/// </summary>
public interface IPlane : IChartElement
{
    /// <summary>Gets or sets the name shown beside the axis.</summary>
    string? Name { get; set; }

    /// <summary>Gets or sets the smallest value shown; null follows the data.</summary>
    double? MinLimit { get; set; }

    /// <summary>Gets or sets the largest value shown; null follows the data.</summary>
    double? MaxLimit { get; set; }

    /// <summary>Gets the range of the data scaled at the axis.</summary>
    Bounds DataBounds { get; }

    /// <summary>Gets the range of the data visible on the axis.</summary>
    Bounds VisibleDataBounds { get; }

    /// <summary>Gets the animated smallest value shown.</summary>
    double MotionMinLimit { get; }

    /// <summary>Gets the animated largest value shown.</summary>
    double MotionMaxLimit { get; }
}

/// <summary>
/// An axis of a cartesian chart.
/// </summary>
public interface ICartesianAxis : IPlane
{
    /// <summary>Gets or sets the x of the axis line (a Y axis) or of its start.</summary>
    float Xo { get; set; }

    /// <summary>Gets or sets the y of the axis line (an X axis) or of its start.</summary>
    float Yo { get; set; }

    /// <summary>Gets or sets the space the axis takes.</summary>
    LvcSize Size { get; set; }

    /// <summary>Gets or sets the space its labels take.</summary>
    LvcRectangle LabelsDesiredSize { get; set; }

    /// <summary>Gets the size of the largest label the axis may show.</summary>
    LvcSize PossibleMaxLabelSize { get; }

    /// <summary>Gets or sets the space its name takes.</summary>
    LvcRectangle NameDesiredSize { get; set; }

    /// <summary>Gets whether the axis is an X or a Y axis (known once measured).</summary>
    AxisOrientation Orientation { get; }

    /// <summary>Gets or sets the side of the plot the axis stands at (Start: bottom or left).</summary>
    AxisPosition Position { get; set; }

    /// <summary>Gets or sets whether values grow against the usual direction (right to left, top to bottom).</summary>
    bool IsInverted { get; set; }

    /// <summary>Gets or sets the width, in chart values, of one data point (a bar's band).</summary>
    double UnitWidth { get; set; }

    /// <summary>Gets or sets the function that turns a value into a label.</summary>
    Func<double, string> Labeler { get; set; }

    /// <summary>Gets or sets the labels by index; when set they replace <see cref="Labeler"/>.</summary>
    System.Collections.Generic.IList<string>? Labels { get; set; }

    /// <summary>Gets or sets the axes that show the same range as this one.</summary>
    System.Collections.Generic.IEnumerable<ICartesianAxis>? SharedWith { get; set; }

    /// <summary>Measures the band the labels take across the axis (labels and padding).</summary>
    LvcSize GetPossibleSize(Chart chart);

    /// <summary>Measures the band the name takes (as drawn: a Y axis' name is turned).</summary>
    LvcSize GetNameLabelSize(Chart chart);

    /// <summary>Gets the limits shown now and the data range under them.</summary>
    AxisLimit GetLimits();

    /// <summary>Sets the limits shown (zoom, pan); shared axes follow when asked.</summary>
    void SetLimits(double min, double max, double step, bool propagateShared, bool notify);

    /// <summary>Draws the crosshair at the pointer.</summary>
    void InvalidateCrosshair(Chart chart, LvcPoint pointerPosition);

    /// <summary>Hides the crosshair.</summary>
    void ClearCrosshair(Chart chart);

    /// <summary>Called when the chart starts measuring: the axis learns its orientation and resets its bounds.</summary>
    void OnMeasureStarted(Chart chart, AxisOrientation orientation);

    /// <summary>Makes the axis logarithmic in the given base.</summary>
    void SetLogBase(double newBase);
}

/// <summary>
/// An axis of a polar chart: the angle or the radius.
/// </summary>
public interface IPolarAxis : IPlane
{
    /// <summary>Gets or sets the radius at which the axis' labels stand (an angle axis).</summary>
    float Ro { get; set; }

    /// <summary>Makes the axis an angle or a radius axis.</summary>
    void Initialize(PolarAxisOrientation orientation);
}
