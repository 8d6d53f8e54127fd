using LiveChartsCore.Defaults;
using LiveChartsCore.Kernel.Providers;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;

namespace LiveChartsCore.Generators;

/// <summary>
/// Setups the XAML wrappers share.
/// </summary>
public static class XamlGeneration
{
    /// <summary>
    /// Makes the wrapped pie series a gauge over one value: its only value is
    /// <paramref name="value"/> (so a change of the value animates the slice), its angles start at
    /// the chart's min value, it is not pushed out, and its data label stands at the chart's
    /// centre. The points the data factory kept of earlier values are forgotten.
    /// </summary>
    public static void SetupGaugeSeries(
        IXamlWrapper<IPieSeries> series, ObservableValue value, DataFactory<ObservableValue> dataFactory)
    {
        var pie = series.WrappedObject;
        dataFactory.DisposePoints();
        pie.Values = new[] { value };
        pie.IsFillSeries = false;
        pie.IsRelativeToMinValue = true;
        pie.Pushout = 0;
        pie.HoverPushout = 0;
        pie.DataLabelsPosition = PolarLabelsPosition.ChartCenter;
    }
}
