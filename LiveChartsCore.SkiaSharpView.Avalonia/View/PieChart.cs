using Avalonia;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.SkiaSharpView.Avalonia.SourceGenerator;

namespace LiveChartsCore.SkiaSharpView.Avalonia;

/// <summary>
/// A pie chart: the slices of its pie series laid around one circle, with visual elements.
/// </summary>
public class PieChart : SourceGenChart, IPieChartView
{
    /// <summary>The angle, in degrees clockwise from the positive X axis, the first slice starts at.</summary>
    public static readonly StyledProperty<double> InitialRotationProperty =
        AvaloniaProperty.Register<PieChart, double>(nameof(InitialRotation), 0d);

    /// <summary>The degrees the slices span together.</summary>
    public static readonly StyledProperty<double> MaxAngleProperty =
        AvaloniaProperty.Register<PieChart, double>(nameof(MaxAngle), 360d);

    /// <summary>The value of a full pie; null is the sum of the values.</summary>
    public static readonly StyledProperty<double?> MaxValueProperty =
        AvaloniaProperty.Register<PieChart, double?>(nameof(MaxValue));

    /// <summary>The value the angles of series relative to the min value start at.</summary>
    public static readonly StyledProperty<double> MinValueProperty =
        AvaloniaProperty.Register<PieChart, double>(nameof(MinValue), 0d);

    PieChartEngine IPieChartView.Core => (PieChartEngine)CoreChart;

    /// <inheritdoc cref="IPieChartView.InitialRotation"/>
    public double InitialRotation { get => GetValue(InitialRotationProperty); set => SetValue(InitialRotationProperty, value); }

    /// <inheritdoc cref="IPieChartView.MaxAngle"/>
    public double MaxAngle { get => GetValue(MaxAngleProperty); set => SetValue(MaxAngleProperty, value); }

    /// <inheritdoc cref="IPieChartView.MaxValue"/>
    public double? MaxValue { get => GetValue(MaxValueProperty); set => SetValue(MaxValueProperty, value); }

    /// <inheritdoc cref="IPieChartView.MinValue"/>
    public double MinValue { get => GetValue(MinValueProperty); set => SetValue(MinValueProperty, value); }

    /// <inheritdoc/>
    protected override Chart CreateCoreChart() => new PieChartEngine(this, CoreCanvas);
}
