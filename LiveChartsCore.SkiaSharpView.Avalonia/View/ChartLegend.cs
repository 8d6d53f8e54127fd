using System.Linq;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.SkiaSharpView.Avalonia.Drawing;

namespace LiveChartsCore.SkiaSharpView.Avalonia;

/// <summary>
/// The legend of the Avalonia charts: a panel beside the plot area listing the series shown at
/// the legend, each with its miniature and its name.
/// </summary>
public sealed class ChartLegend : IChartLegend
{
    /// <summary>Gets the legend's panel.</summary>
    public StackPanel Panel { get; } = new() { Spacing = 12, Margin = new Thickness(8), IsVisible = false };

    /// <inheritdoc/>
    public void Draw(Chart chart)
    {
        var position = chart.View.LegendPosition;
        // Left and Right legends stack the entries vertically beside the plot; every other
        // position lays them out in a row.
        Panel.Orientation = position is LegendPosition.Left or LegendPosition.Right ? Orientation.Vertical : Orientation.Horizontal;
        Panel.HorizontalAlignment = HorizontalAlignment.Center;
        Panel.VerticalAlignment = VerticalAlignment.Center;
        // The entries are rebuilt on every draw, so series that were removed or hidden since the
        // last draw drop out.
        Panel.Children.Clear();
        foreach (var series in chart.Series.Where(s => s.IsVisibleAtLegend))
        {
            var item = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
            item.Children.Add(new MiniatureView(series.GetMiniatureGeometry(null), series.MiniatureShapeSize, series.MiniatureStrokeThickness)
            {
                VerticalAlignment = VerticalAlignment.Center
            });
            item.Children.Add(new TextBlock { Text = SeriesNames.Of(series), VerticalAlignment = VerticalAlignment.Center });
            Panel.Children.Add(item);
        }
        // An empty legend is hidden rather than shown as a bare panel.
        Panel.IsVisible = Panel.Children.Count > 0;
    }

    /// <inheritdoc/>
    public LvcSize Measure(Chart chart)
    {
        // An unbounded measure gives the legend's natural size, and the chart fits the plot area
        // around that.
        Panel.Measure(Size.Infinity);
        return new LvcSize(Panel.DesiredSize.Width, Panel.DesiredSize.Height);
    }

    /// <inheritdoc/>
    public void Hide(Chart chart) => Panel.IsVisible = false;
}
