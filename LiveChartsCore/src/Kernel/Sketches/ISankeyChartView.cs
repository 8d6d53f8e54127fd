namespace LiveChartsCore.Kernel.Sketches;

/// <summary>A sankey chart control.</summary>
public interface ISankeyChartView : IChartView
{
    /// <summary>Gets the engine.</summary>
    SankeyChartEngine Core { get; }
}
