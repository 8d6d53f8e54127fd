using LiveChartsCore.Kernel.Sketches;
using System.Windows;

namespace LiveChartsCore.SkiaSharpView.WPF
{
    /// <summary>
    /// Defines a sankey chart.
    /// </summary>
    public class SankeyChart : LiveChartsGeneratedCode.SourceGenSankeyChart
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SankeyChart"/> class.
        /// </summary>
        public SankeyChart() : base() { }
    }
}
