namespace LiveChartsCore.Kernel.Sketches;

/// <summary>A pie chart control.</summary>
public interface IPieChartView : IChartView
{
    /// <summary>Gets the engine.</summary>
    PieChartEngine Core { get; }

    /// <summary>Gets or sets the angle, in degrees clockwise from the positive X axis, the first slice starts at.</summary>
    double InitialRotation { get; set; }

    /// <summary>Gets or sets the degrees the slices span together.</summary>
    double MaxAngle { get; set; }

    /// <summary>Gets or sets the value of a full pie; null is the sum of the values.</summary>
    double? MaxValue { get; set; }

    /// <summary>Gets or sets the value the angles of series relative to the min value start at.</summary>
    double MinValue { get; set; }
}
