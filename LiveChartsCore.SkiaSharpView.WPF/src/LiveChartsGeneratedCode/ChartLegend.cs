using System.Linq;
using System.Windows;
using System.Windows.Controls;
using LiveChartsCore;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;

namespace LiveChartsGeneratedCode;

/// <summary>
/// The legend of a WPF chart: a panel docked beside the drawing surface, on the chart's
/// <see cref="LegendPosition"/> side, listing the series shown at the legend, each with its
/// miniature and its name.
/// </summary>
internal sealed class ChartLegend : IChartLegend
{
    private string[] _drawn = [];

    /// <summary>Gets the legend's panel.</summary>
    public StackPanel Panel { get; } = new() { Margin = new Thickness(8), Visibility = Visibility.Collapsed };

    /// <inheritdoc/>
    public void Draw(Chart chart)
    {
        var position = chart.View.LegendPosition;
        Panel.Orientation = position is LegendPosition.Left or LegendPosition.Right ? Orientation.Vertical : Orientation.Horizontal;
        Panel.HorizontalAlignment = HorizontalAlignment.Center;
        Panel.VerticalAlignment = VerticalAlignment.Center;
        DockPanel.SetDock(Panel, position switch
        {
            LegendPosition.Left => Dock.Left,
            LegendPosition.Right => Dock.Right,
            LegendPosition.Bottom => Dock.Bottom,
            _ => Dock.Top
        });

        // Rebuilt only when the listed series change: a rebuild may resize the drawing surface,
        // which measures the chart again.
        var series = chart.Series.Where(s => s.IsVisibleAtLegend).ToArray();
        var names = series.Select(SeriesNames.Of).ToArray();
        if (Panel.Visibility == Visibility.Visible && names.SequenceEqual(_drawn)) return;
        _drawn = names;

        Panel.Children.Clear();
        for (var i = 0; i < series.Length; i++)
        {
            var item = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(6, 2, 6, 2) };
            _ = item.Children.Add(new MiniatureElement(series[i].GetMiniatureGeometry(null), series[i].MiniatureShapeSize, series[i].MiniatureStrokeThickness)
            {
                Margin = new Thickness(0, 0, 6, 0),
                VerticalAlignment = VerticalAlignment.Center
            });
            _ = item.Children.Add(new TextBlock { Text = names[i], VerticalAlignment = VerticalAlignment.Center });
            _ = Panel.Children.Add(item);
        }
        Panel.Visibility = Panel.Children.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <inheritdoc/>
    public LvcSize Measure(Chart chart)
    {
        Panel.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
        return new LvcSize(Panel.DesiredSize.Width, Panel.DesiredSize.Height);
    }

    /// <inheritdoc/>
    public void Hide(Chart chart) => Panel.Visibility = Visibility.Collapsed;
}
