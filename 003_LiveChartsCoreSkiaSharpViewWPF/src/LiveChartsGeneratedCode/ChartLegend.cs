using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using LiveChartsCore;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;

namespace LiveChartsGeneratedCode;

/// <summary>
/// The legend of a WPF chart: a panel docked beside the drawing surface (on the chart's
/// <see cref="LegendPosition"/> side) listing the series shown at the legend, each after a swatch of its colour.
/// </summary>
internal sealed class ChartLegend : IChartLegend
{
    private string[] _drawn = [];

    /// <summary>Gets the panel the legend fills.</summary>
    public StackPanel Panel { get; } = new() { Margin = new Thickness(6) };

    /// <inheritdoc/>
    public void Draw(Chart chart)
    {
        var position = chart.View.LegendPosition;
        var series = position == LegendPosition.Hidden
            ? []
            : chart.Series.Where(s => s.IsVisibleAtLegend).ToArray();

        Panel.Orientation = position is LegendPosition.Top or LegendPosition.Bottom ? Orientation.Horizontal : Orientation.Vertical;
        Panel.HorizontalAlignment = HorizontalAlignment.Center;
        Panel.VerticalAlignment = VerticalAlignment.Center;
        DockPanel.SetDock(Panel, position switch
        {
            LegendPosition.Left => Dock.Left,
            LegendPosition.Right => Dock.Right,
            LegendPosition.Bottom => Dock.Bottom,
            _ => Dock.Top
        });

        // rebuilt only when the listed series change: a rebuild resizes the drawing surface, which measures the chart again.
        var names = series.Select(s => $"{s.SeriesId}:{SeriesName(s)}:{SeriesColor(s)}").ToArray();
        if (names.SequenceEqual(_drawn)) return;
        _drawn = names;

        Panel.Children.Clear();
        foreach (var s in series)
        {
            var row = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(4, 2, 4, 2) };
            _ = row.Children.Add(Swatch(s));
            _ = row.Children.Add(new TextBlock { Text = SeriesName(s), VerticalAlignment = VerticalAlignment.Center });
            _ = Panel.Children.Add(row);
        }
        Panel.Visibility = series.Length > 0 ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// Gets the size the legend takes out of the drawing surface: none, it is docked beside the
    /// surface, which shrinks to make room for it.
    /// </summary>
    public LvcSize Measure(Chart chart) => new(0, 0);

    /// <inheritdoc/>
    public void Hide(Chart chart)
    {
        Panel.Children.Clear();
        Panel.Visibility = Visibility.Collapsed;
        _drawn = [];
    }

    /// <summary>Makes a small square of the series' colour.</summary>
    public static Rectangle Swatch(ISeries series) => new()
    {
        Width = 10,
        Height = 10,
        Margin = new Thickness(0, 0, 6, 0),
        VerticalAlignment = VerticalAlignment.Center,
        Fill = new SolidColorBrush(SeriesColor(series))
    };

    private static Color SeriesColor(ISeries series)
    {
        var c = LiveCharts.GetSeriesColor(series.SeriesId);
        return Color.FromArgb(c.A, c.R, c.G, c.B);
    }

    private static string SeriesName(ISeries series) => series.ToString() ?? string.Empty;
}
