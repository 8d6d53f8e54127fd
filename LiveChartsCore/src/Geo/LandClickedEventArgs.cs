using LiveChartsCore;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;

namespace LiveChartsCore.Geo
{
    /// <summary>
    /// Defines the <see cref="LandClickedEventArgs" />.
    /// </summary>
    public class LandClickedEventArgs
    {
        /// <summary>
        /// Gets or sets the <see cref="LandDefinition" />.
        /// </summary>
        public LandDefinition Land { get; set; } = null!;

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="LvcPoint"/>  of the click relative to the chart.
        /// </summary>
        public LvcPoint Position { get; set; }
    }
}
