using System.Collections.Generic;
using Avalonia;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.SkiaSharpView.Avalonia.SourceGenerator;

namespace LiveChartsCore.SkiaSharpView.Avalonia;

/// <summary>
/// A polar chart: series drawn over an angle axis (around the circle) and a radius axis (across
/// it), with visual elements.
/// </summary>
public class PolarChart : SourceGenChart, IPolarChartView
{
    /// <summary>The angle axes.</summary>
    public static readonly StyledProperty<IEnumerable<IPolarAxis>?> AngleAxesProperty =
        AvaloniaProperty.Register<PolarChart, IEnumerable<IPolarAxis>?>(nameof(AngleAxes));

    /// <summary>The radius axes.</summary>
    public static readonly StyledProperty<IEnumerable<IPolarAxis>?> RadiusAxesProperty =
        AvaloniaProperty.Register<PolarChart, IEnumerable<IPolarAxis>?>(nameof(RadiusAxes));

    /// <summary>Whether the chart fits its arc to the control instead of showing a full circle.</summary>
    public static readonly StyledProperty<bool> FitToBoundsProperty =
        AvaloniaProperty.Register<PolarChart, bool>(nameof(FitToBounds));

    /// <summary>The degrees the angle axis spans.</summary>
    public static readonly StyledProperty<double> TotalAngleProperty =
        AvaloniaProperty.Register<PolarChart, double>(nameof(TotalAngle), 360d);

    /// <summary>The inner radius, in pixels.</summary>
    public static readonly StyledProperty<double> InnerRadiusProperty =
        AvaloniaProperty.Register<PolarChart, double>(nameof(InnerRadius));

    /// <summary>The angle, in degrees clockwise from the positive X axis, the angle axis starts at.</summary>
    public static readonly StyledProperty<double> InitialRotationProperty =
        AvaloniaProperty.Register<PolarChart, double>(nameof(InitialRotation));

    PolarChartEngine IPolarChartView.Core => (PolarChartEngine)CoreChart;

    /// <inheritdoc cref="IPolarChartView.AngleAxes"/>
    public IEnumerable<IPolarAxis>? AngleAxes { get => GetValue(AngleAxesProperty); set => SetValue(AngleAxesProperty, value); }

    IEnumerable<IPolarAxis> IPolarChartView.AngleAxes => AngleAxes ?? [];

    /// <inheritdoc cref="IPolarChartView.RadiusAxes"/>
    public IEnumerable<IPolarAxis>? RadiusAxes { get => GetValue(RadiusAxesProperty); set => SetValue(RadiusAxesProperty, value); }

    IEnumerable<IPolarAxis> IPolarChartView.RadiusAxes => RadiusAxes ?? [];

    /// <inheritdoc/>
    public bool FitToBounds { get => GetValue(FitToBoundsProperty); set => SetValue(FitToBoundsProperty, value); }

    /// <inheritdoc/>
    public double TotalAngle { get => GetValue(TotalAngleProperty); set => SetValue(TotalAngleProperty, value); }

    /// <inheritdoc/>
    public double InnerRadius { get => GetValue(InnerRadiusProperty); set => SetValue(InnerRadiusProperty, value); }

    /// <inheritdoc/>
    public double InitialRotation { get => GetValue(InitialRotationProperty); set => SetValue(InitialRotationProperty, value); }

    /// <inheritdoc/>
    protected override Chart CreateCoreChart() => new PolarChartEngine(this, CoreCanvas);

    /// <summary>Gives the chart one angle and one radius axis.</summary>
    protected override void InitializeObservedProperties()
    {
        SetCurrentValue(AngleAxesProperty, new PolarAxesCollection { new PolarAxis() });
        SetCurrentValue(RadiusAxesProperty, new PolarAxesCollection { new PolarAxis() });
    }
}
