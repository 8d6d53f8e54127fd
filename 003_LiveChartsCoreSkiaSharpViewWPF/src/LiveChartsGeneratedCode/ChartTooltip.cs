using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using LiveChartsCore;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;

namespace LiveChartsGeneratedCode;

/// <summary>
/// The tooltip of a WPF chart: a popup beside the pointer listing the hovered points' tooltip
/// texts, each after a swatch of its series' colour.
/// </summary>
internal sealed class ChartTooltip : IChartTooltip
{
    private const double Offset = 12;
    private readonly Popup _popup;
    private readonly StackPanel _rows = new() { Margin = new Thickness(8, 4, 8, 4) };

    /// <summary>Initializes a tooltip shown over the given element.</summary>
    public ChartTooltip(FrameworkElement target)
    {
        _popup = new Popup
        {
            PlacementTarget = target,
            Placement = PlacementMode.Relative,
            AllowsTransparency = true,
            IsHitTestVisible = false,
            Child = new Border
            {
                Background = new SolidColorBrush(Color.FromArgb(235, 255, 255, 255)),
                BorderBrush = new SolidColorBrush(Color.FromRgb(200, 200, 200)),
                BorderThickness = new Thickness(1),
                CornerRadius = new CornerRadius(4),
                Child = _rows
            }
        };
    }

    /// <inheritdoc/>
    public void Show(IEnumerable<ChartPoint> foundPoints, Chart chart)
    {
        var points = foundPoints.ToArray();
        _rows.Children.Clear();

        var header = points.Select(p => p.Context.Series.GetSecondaryToolTipText(p)).FirstOrDefault(t => !string.IsNullOrEmpty(t));
        if (header is not null) _ = _rows.Children.Add(new TextBlock { Text = header, FontWeight = FontWeights.SemiBold });

        foreach (var point in points)
        {
            var row = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0, 2, 0, 2) };
            _ = row.Children.Add(ChartLegend.Swatch(point.Context.Series));
            _ = row.Children.Add(new TextBlock { Text = point.Context.Series.GetPrimaryToolTipText(point) ?? string.Empty });
            _ = _rows.Children.Add(row);
        }

        var pointer = chart.PointerPosition;
        _popup.Child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
        var size = _popup.Child.DesiredSize;
        (_popup.HorizontalOffset, _popup.VerticalOffset) = chart.View.TooltipPosition switch
        {
            TooltipPosition.Bottom => (pointer.X - size.Width / 2, pointer.Y + Offset),
            TooltipPosition.Left => (pointer.X - size.Width - Offset, pointer.Y - size.Height / 2),
            TooltipPosition.Right => (pointer.X + Offset, pointer.Y - size.Height / 2),
            TooltipPosition.Center => (chart.ControlSize.Width / 2 - size.Width / 2, chart.ControlSize.Height / 2 - size.Height / 2),
            _ => (pointer.X - size.Width / 2, pointer.Y - size.Height - Offset)
        };
        _popup.IsOpen = points.Length > 0;
    }

    /// <inheritdoc/>
    public void Hide(Chart chart) => _popup.IsOpen = false;
}
