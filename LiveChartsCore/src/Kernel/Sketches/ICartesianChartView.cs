using System.Collections.Generic;

namespace LiveChartsCore.Kernel.Sketches;

/// <summary>A cartesian chart control.</summary>
public interface ICartesianChartView : IChartView
{
    /// <summary>Gets the engine.</summary>
    CartesianChartEngine Core { get; }

    /// <summary>Gets the X axes; the engine needs at least one.</summary>
    IEnumerable<ICartesianAxis> XAxes { get; }

    /// <summary>Gets the Y axes; the engine needs at least one.</summary>
    IEnumerable<ICartesianAxis> YAxes { get; }

    /// <summary>Gets the sections (shaded ranges).</summary>
    IEnumerable<IChartElement> Sections { get; }
}
