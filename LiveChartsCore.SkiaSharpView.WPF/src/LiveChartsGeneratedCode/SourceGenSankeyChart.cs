/*
 * Supplies a SankeyChartEngine, bound to this view and its CoreCanvas, as the core chart, and
 * exposes it through ISankeyChartView.
 */
using LiveChartsCore;
using LiveChartsCore.Kernel.Sketches;

namespace LiveChartsGeneratedCode
{
    /// <summary>
    /// Defines a sankey chart.
    /// </summary>
    public class SourceGenSankeyChart
        : SourceGenChart, ISankeyChartView
    {
        /// <summary>
        /// The cast relies on CoreChart holding the engine built by CreateCoreChart below.
        /// </summary>
        SankeyChartEngine ISankeyChartView.Core => (SankeyChartEngine)CoreChart;

        /// <inheritdoc cref="SourceGenChart.CreateCoreChart"/>
        protected override LiveChartsCore.Chart CreateCoreChart()
        {
            return new SankeyChartEngine(this, CoreCanvas);
        }

        /// <inheritdoc cref="SourceGenChart.InitializeObservedProperties"/>
        protected override void InitializeObservedProperties()
        {
            // Only a fresh SyncContext object is set here; no further properties are initialized.
            SyncContext = new object();
        }
    }
}
