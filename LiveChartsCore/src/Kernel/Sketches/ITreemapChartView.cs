namespace LiveChartsCore.Kernel.Sketches;

/// <summary>A treemap chart control.</summary>
public interface ITreemapChartView : IChartView
{
    /// <summary>Gets the engine.</summary>
    TreemapChartEngine Core { get; }
}
