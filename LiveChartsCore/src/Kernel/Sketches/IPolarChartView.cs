using System.Collections.Generic;

namespace LiveChartsCore.Kernel.Sketches;

/// <summary>A polar chart control.</summary>
public interface IPolarChartView : IChartView
{
    /// <summary>Gets the engine.</summary>
    PolarChartEngine Core { get; }

    /// <summary>Gets the angle axes.</summary>
    IEnumerable<IPolarAxis> AngleAxes { get; }

    /// <summary>Gets the radius axes.</summary>
    IEnumerable<IPolarAxis> RadiusAxes { get; }

    /// <summary>Gets or sets whether the chart fits to its bounds instead of showing a full circle.</summary>
    bool FitToBounds { get; set; }

    /// <summary>Gets or sets the degrees the angle axis spans.</summary>
    double TotalAngle { get; set; }

    /// <summary>Gets or sets the inner radius.</summary>
    double InnerRadius { get; set; }

    /// <summary>Gets or sets the angle, in degrees, the angle axis starts at.</summary>
    double InitialRotation { get; set; }
}
