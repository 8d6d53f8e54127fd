/*
 * Builds a WPF popup that lists the hovered chart points and places it around the pointer. Each
 * Show call clears the single row panel and refills it with one row per found point. It then
 * measures the bordered panel and offsets the popup by the chart's tooltip position. An empty
 * point set closes the popup instead. Because placement is relative to the target element, the
 * offsets count from that element's top-left corner.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Shapes;
using LiveChartsCore;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.SkiaSharpView.Painting;
using SkiaSharp.Views.Desktop.Common;

namespace LiveChartsGeneratedCode;

/// <summary>
/// The tooltip of a WPF chart: a popup beside the pointer listing each hovered point with a swatch
/// of its series' colour, the series' name and the point's tooltip texts.
/// </summary>
internal sealed class ChartTooltip : IChartTooltip
{
    /// <summary>
    /// The gap, in device-independent units, between the pointer and the nearest popup edge.
    /// </summary>
    private const double Offset = 12;
    private readonly Popup _popup;
    private readonly StackPanel _rows = new();

    /// <summary>Initializes a tooltip shown over the given element.</summary>
    public ChartTooltip(FrameworkElement target)
    {
        // AllowsTransparency lets the alpha-240 background show what lies under the popup.
        _popup = new Popup
        {
            PlacementTarget = target,
            Placement = PlacementMode.Relative,
            AllowsTransparency = true,
            IsHitTestVisible = false,
            Child = new Border
            {
                Background = new SolidColorBrush(Color.FromArgb(240, 255, 255, 255)),
                BorderBrush = new SolidColorBrush(Color.FromRgb(200, 200, 200)),
                BorderThickness = new Thickness(1),
                CornerRadius = new CornerRadius(4),
                Padding = new Thickness(8, 4, 8, 4),
                Child = _rows
            }
        };
    }

    /// <inheritdoc/>
    public void Show(IEnumerable<ChartPoint> foundPoints, Chart chart)
    {
        // Rows are rebuilt on every call rather than reused, so no row from earlier points is left
        // behind.
        _rows.Children.Clear();
        foreach (var point in foundPoints)
        {
            var series = point.Context.Series;
            var secondary = series.GetSecondaryToolTipText(point);
            var row = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0, 1, 0, 1) };
            _ = row.Children.Add(new Rectangle
            {
                Width = 10,
                Height = 10,
                Margin = new Thickness(0, 0, 6, 0),
                VerticalAlignment = VerticalAlignment.Center,
                Fill = new SolidColorBrush(ColorOf(series))
            });
            _ = row.Children.Add(new TextBlock { Text = SeriesNames.Of(series), FontWeight = FontWeights.Bold, Margin = new Thickness(0, 0, 6, 0) });
            // The secondary text gets its own column only when the series returns one.
            if (!string.IsNullOrEmpty(secondary))
                _ = row.Children.Add(new TextBlock { Text = secondary, Foreground = Brushes.Gray, Margin = new Thickness(0, 0, 6, 0) });
            _ = row.Children.Add(new TextBlock { Text = series.GetPrimaryToolTipText(point) ?? string.Empty });
            _ = _rows.Children.Add(row);
        }
        // Without this, a popup opened for earlier points would stay open.
        if (_rows.Children.Count == 0)
        {
            Hide(chart);
            return;
        }

        // The natural size is needed before opening, because the offsets below depend on it.
        _popup.Child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
        var size = _popup.Child.DesiredSize;
        // For example, with the pointer at (100, 80) and a size of 120×40, Top gives (40, 28). Any
        // position not listed, such as Auto, gives (112, 28), above and to the right of the
        // pointer.
        var p = chart.PointerPosition;
        (_popup.HorizontalOffset, _popup.VerticalOffset) = chart.View.TooltipPosition switch
        {
            TooltipPosition.Top => (p.X - size.Width / 2, p.Y - size.Height - Offset),
            TooltipPosition.Bottom => (p.X - size.Width / 2, p.Y + Offset),
            TooltipPosition.Left => (p.X - size.Width - Offset, p.Y - size.Height / 2),
            TooltipPosition.Right => (p.X + Offset, p.Y - size.Height / 2),
            TooltipPosition.Center => (p.X - size.Width / 2, p.Y - size.Height / 2),
            _ => (p.X + Offset, p.Y - size.Height - Offset)
        };
        _popup.IsOpen = true;
    }

    /// <inheritdoc/>
    public void Hide(Chart chart) => _popup.IsOpen = false;

    // The colour of the series' solid fill (or stroke); the theme colour of its id otherwise.
    private static Color ColorOf(ISeries series)
    {
        var stroked = series as IStrokedAndFilled;
        // The stroke is consulted only when Fill is null, so a non-solid fill falls through to the
        // theme colour.
        if ((stroked?.Fill ?? stroked?.Stroke) is SolidColorPaint solid) return solid.Color.ToColor();
        var c = LiveCharts.GetSeriesColor(series.SeriesId);
        return Color.FromArgb(c.A, c.R, c.G, c.B);
    }
}
