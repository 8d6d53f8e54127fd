using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.SkiaSharpView.Avalonia.SourceGenerator;

namespace LiveChartsCore.SkiaSharpView.Avalonia;

/// <summary>
/// A treemap chart: treemap series (nested rectangles sized by their values) laid out in the plot area.
/// </summary>
public class TreemapChart : SourceGenChart, ITreemapChartView
{
    TreemapChartEngine ITreemapChartView.Core => (TreemapChartEngine)CoreChart;

    /// <inheritdoc/>
    protected override Chart CreateCoreChart() => new TreemapChartEngine(this, CoreCanvas);
}
