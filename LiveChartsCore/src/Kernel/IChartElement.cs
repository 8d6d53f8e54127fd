using System.ComponentModel;
using LiveChartsCore.Kernel.Sketches;

namespace LiveChartsCore.Kernel;

/// <summary>
/// Something a chart measures and draws: a series, an axis, a section or a visual element.
/// </summary>
public interface IChartElement : INotifyPropertyChanged
{
    /// <summary>Gets or sets an object the user attaches to the element.</summary>
    object? Tag { get; set; }

    /// <summary>Gets or sets whether the element is drawn.</summary>
    bool IsVisible { get; set; }

    /// <summary>Gets the library object that does the work (a XAML wrapper hands on the one it wraps).</summary>
    ChartElement ChartElementSource { get; }

    /// <summary>Measures the element and updates its drawn shapes on the chart.</summary>
    void Invalidate(Chart chart);

    /// <summary>Removes every shape of the element from the chart.</summary>
    void RemoveFromUI(Chart chart);

    /// <summary>Removes from the chart the paints the element no longer uses.</summary>
    void RemoveOldPaints(IChartView chart);
}
