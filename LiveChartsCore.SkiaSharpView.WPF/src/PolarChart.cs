using System.Collections.Generic;
using System.Windows;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsGeneratedCode;

namespace LiveChartsCore.SkiaSharpView.WPF;

/// <summary>
/// A polar chart: series drawn over an angle axis and a radius axis.
/// </summary>
public class PolarChart : SourceGenChart, IPolarChartView
{
    /// <summary>The angle axes dependency property.</summary>
    public static readonly DependencyProperty AngleAxesProperty =
        RegisterChartProperty<IEnumerable<IPolarAxis>?>(nameof(AngleAxes), typeof(PolarChart), null);

    /// <summary>The radius axes dependency property.</summary>
    public static readonly DependencyProperty RadiusAxesProperty =
        RegisterChartProperty<IEnumerable<IPolarAxis>?>(nameof(RadiusAxes), typeof(PolarChart), null);

    /// <summary>The fit to bounds dependency property.</summary>
    public static readonly DependencyProperty FitToBoundsProperty =
        RegisterChartProperty(nameof(FitToBounds), typeof(PolarChart), false);

    /// <summary>The total angle dependency property.</summary>
    public static readonly DependencyProperty TotalAngleProperty =
        RegisterChartProperty(nameof(TotalAngle), typeof(PolarChart), 360d);

    /// <summary>The inner radius dependency property.</summary>
    public static readonly DependencyProperty InnerRadiusProperty =
        RegisterChartProperty(nameof(InnerRadius), typeof(PolarChart), 0d);

    /// <summary>The initial rotation dependency property.</summary>
    public static readonly DependencyProperty InitialRotationProperty =
        RegisterChartProperty(nameof(InitialRotation), typeof(PolarChart), 0d);

    PolarChartEngine IPolarChartView.Core => (PolarChartEngine)CoreChart;

    /// <inheritdoc/>
    public IEnumerable<IPolarAxis> AngleAxes
    {
        get => (IEnumerable<IPolarAxis>?)GetValue(AngleAxesProperty) ?? [];
        set => SetValue(AngleAxesProperty, value);
    }

    /// <inheritdoc/>
    public IEnumerable<IPolarAxis> RadiusAxes
    {
        get => (IEnumerable<IPolarAxis>?)GetValue(RadiusAxesProperty) ?? [];
        set => SetValue(RadiusAxesProperty, value);
    }

    /// <inheritdoc/>
    public bool FitToBounds
    {
        get => (bool)GetValue(FitToBoundsProperty);
        set => SetValue(FitToBoundsProperty, value);
    }

    /// <inheritdoc/>
    public double TotalAngle
    {
        get => (double)GetValue(TotalAngleProperty);
        set => SetValue(TotalAngleProperty, value);
    }

    /// <inheritdoc/>
    public double InnerRadius
    {
        get => (double)GetValue(InnerRadiusProperty);
        set => SetValue(InnerRadiusProperty, value);
    }

    /// <inheritdoc/>
    public double InitialRotation
    {
        get => (double)GetValue(InitialRotationProperty);
        set => SetValue(InitialRotationProperty, value);
    }

    /// <inheritdoc/>
    protected override Chart CreateCoreChart() => new PolarChartEngine(this, CoreCanvas);

    /// <summary>Gives the chart its own sync object and one angle and one radius axis.</summary>
    protected override void InitializeObservedProperties()
    {
        base.InitializeObservedProperties();
        SetCurrentValue(AngleAxesProperty, new PolarAxesCollection { new PolarAxis() });
        SetCurrentValue(RadiusAxesProperty, new PolarAxesCollection { new PolarAxis() });
    }
}
