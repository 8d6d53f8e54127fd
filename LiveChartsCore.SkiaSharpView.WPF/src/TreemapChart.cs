using LiveChartsCore.Kernel.Sketches;
using System.Windows;

namespace LiveChartsCore.SkiaSharpView.WPF
{
    /// <summary>
    /// Defines a treemap chart.
    /// </summary>
    public class TreemapChart : LiveChartsGeneratedCode.SourceGenTreemapChart
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TreemapChart"/> class.
        /// </summary>
        public TreemapChart() : base() { }
    }
}
