/*
 * Supplies a TreemapChartEngine, bound to this view and its CoreCanvas, as the core chart, and
 * exposes it through ITreemapChartView.
 */
using LiveChartsCore;
using LiveChartsCore.Kernel.Sketches;

namespace LiveChartsGeneratedCode
{
    /// <summary>
    /// Defines a treemap chart.
    /// </summary>
    public class SourceGenTreemapChart
        : SourceGenChart, ITreemapChartView
    {
        /// <summary>
        /// The cast relies on CoreChart holding the engine built by CreateCoreChart below.
        /// </summary>
        TreemapChartEngine ITreemapChartView.Core => (TreemapChartEngine)CoreChart;

        /// <inheritdoc cref="SourceGenChart.CreateCoreChart"/>
        protected override LiveChartsCore.Chart CreateCoreChart()
        {
            return new TreemapChartEngine(this, CoreCanvas);
        }

        /// <inheritdoc cref="SourceGenChart.InitializeObservedProperties"/>
        protected override void InitializeObservedProperties()
        {
            // Only a fresh SyncContext object is set here; no further properties are initialized.
            SyncContext = new object();
        }
    }
}
