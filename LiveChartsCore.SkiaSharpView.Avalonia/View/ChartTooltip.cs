using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;

namespace LiveChartsCore.SkiaSharpView.Avalonia;

/// <summary>
/// The tooltip of the Avalonia charts: a panel over the plot area, beside the pointer, listing
/// each hovered point's series name and its tooltip texts.
/// </summary>
public sealed class ChartTooltip : IChartTooltip
{
    /// <summary>
    /// This is the gap, in pixels, between the pointer and the tooltip's nearest edge.
    /// </summary>
    private const double Offset = 12;
    private readonly Canvas _overlay;

    /// <summary>Initializes a tooltip shown on the given overlay of the plot area.</summary>
    public ChartTooltip(Canvas overlay)
    {
        _overlay = overlay;
        Rows = new StackPanel { Spacing = 2 };
        Panel = new Border
        {
            Background = new SolidColorBrush(Color.FromArgb(240, 255, 255, 255)),
            BorderBrush = new SolidColorBrush(Color.FromRgb(200, 200, 200)),
            BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(4),
            Padding = new Thickness(8, 4),
            IsVisible = false,
            Child = Rows
        };
        // The panel joins the overlay only once. Show swaps its rows and moves it, and Hide only
        // toggles its visibility.
        _overlay.Children.Add(Panel);
    }

    /// <summary>Gets the tooltip's panel.</summary>
    public Border Panel { get; }

    /// <summary>Gets the rows, one per hovered point.</summary>
    public StackPanel Rows { get; }

    /// <inheritdoc/>
    public void Show(IEnumerable<ChartPoint> foundPoints, Chart chart)
    {
        Rows.Children.Clear();
        foreach (var point in foundPoints)
        {
            var series = point.Context.Series;
            var secondary = series.GetSecondaryToolTipText(point);
            var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
            row.Children.Add(new TextBlock { Text = SeriesNames.Of(series), FontWeight = FontWeight.Bold });
            // The secondary text gets a column only when it has content, so rows without it leave
            // no gap.
            if (!string.IsNullOrEmpty(secondary)) row.Children.Add(new TextBlock { Text = secondary, Foreground = Brushes.Gray });
            row.Children.Add(new TextBlock { Text = series.GetPrimaryToolTipText(point) ?? string.Empty });
            Rows.Children.Add(row);
        }
        Panel.IsVisible = Rows.Children.Count > 0;
        // Placement is skipped when nothing is hovered.
        if (!Panel.IsVisible) return;

        // The panel must be measured before it is placed, because every offset below depends on
        // its size.
        Panel.Measure(Size.Infinity);
        var size = Panel.DesiredSize;
        var p = chart.PointerPosition;
        // Any other position puts the tooltip above and to the right of the pointer. For example,
        // with the pointer at (100, 100) and a size of 80×40, Top gives (60, 48).
        var (x, y) = chart.View.TooltipPosition switch
        {
            TooltipPosition.Top => (p.X - size.Width / 2, p.Y - size.Height - Offset),
            TooltipPosition.Bottom => (p.X - size.Width / 2, p.Y + Offset),
            TooltipPosition.Left => (p.X - size.Width - Offset, p.Y - size.Height / 2),
            TooltipPosition.Right => (p.X + Offset, p.Y - size.Height / 2),
            TooltipPosition.Center => (p.X - size.Width / 2, p.Y - size.Height / 2),
            _ => (p.X + Offset, p.Y - size.Height - Offset)
        };
        var bounds = _overlay.Bounds;
        // Min runs first and Max second, so the panel stays inside the overlay, and a panel wider
        // than the overlay pins to 0. For example, with an overlay 300 wide, a size of 80 and x of
        // 250, left becomes 220.
        Canvas.SetLeft(Panel, Math.Max(0, Math.Min(x, bounds.Width - size.Width)));
        Canvas.SetTop(Panel, Math.Max(0, Math.Min(y, bounds.Height - size.Height)));
    }

    /// <inheritdoc/>
    public void Hide(Chart chart) => Panel.IsVisible = false;
}
