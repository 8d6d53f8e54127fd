using System.Windows;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsGeneratedCode;

namespace LiveChartsCore.SkiaSharpView.WPF;

/// <summary>
/// A pie chart: each series a slice (or a ring of slices) whose angle is proportional to its value.
/// </summary>
public class PieChart : SourceGenChart, IPieChartView
{
    /// <summary>The initial rotation dependency property.</summary>
    public static readonly DependencyProperty InitialRotationProperty =
        RegisterChartProperty(nameof(InitialRotation), typeof(PieChart), 0d);

    /// <summary>The max angle dependency property.</summary>
    public static readonly DependencyProperty MaxAngleProperty =
        RegisterChartProperty(nameof(MaxAngle), typeof(PieChart), 360d);

    /// <summary>The max value dependency property.</summary>
    public static readonly DependencyProperty MaxValueProperty =
        RegisterChartProperty<double?>(nameof(MaxValue), typeof(PieChart), null);

    /// <summary>The min value dependency property.</summary>
    public static readonly DependencyProperty MinValueProperty =
        RegisterChartProperty(nameof(MinValue), typeof(PieChart), 0d);

    PieChartEngine IPieChartView.Core => (PieChartEngine)CoreChart;

    /// <inheritdoc/>
    public double InitialRotation
    {
        get => (double)GetValue(InitialRotationProperty);
        set => SetValue(InitialRotationProperty, value);
    }

    /// <inheritdoc/>
    public double MaxAngle
    {
        get => (double)GetValue(MaxAngleProperty);
        set => SetValue(MaxAngleProperty, value);
    }

    /// <inheritdoc/>
    public double? MaxValue
    {
        get => (double?)GetValue(MaxValueProperty);
        set => SetValue(MaxValueProperty, value);
    }

    /// <inheritdoc/>
    public double MinValue
    {
        get => (double)GetValue(MinValueProperty);
        set => SetValue(MinValueProperty, value);
    }

    /// <inheritdoc/>
    protected override Chart CreateCoreChart() => new PieChartEngine(this, CoreCanvas);
}
