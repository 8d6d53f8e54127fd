using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.SkiaSharpView.Avalonia.SourceGenerator;

namespace LiveChartsCore.SkiaSharpView.Avalonia;

/// <summary>
/// A sankey chart: sankey series (nodes and the flows between them) laid out in the plot area.
/// </summary>
public class SankeyChart : SourceGenChart, ISankeyChartView
{
    SankeyChartEngine ISankeyChartView.Core => (SankeyChartEngine)CoreChart;

    /// <inheritdoc/>
    protected override Chart CreateCoreChart() => new SankeyChartEngine(this, CoreCanvas);
}
