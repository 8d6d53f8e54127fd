using System.Collections.Generic;
using Avalonia;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.SkiaSharpView.Avalonia.SourceGenerator;

namespace LiveChartsCore.SkiaSharpView.Avalonia;

/// <summary>
/// A cartesian chart: series drawn over X and Y axes, with sections and visual elements.
/// </summary>
public class CartesianChart : SourceGenChart, ICartesianChartView
{
    /// <summary>The X axes.</summary>
    public static readonly StyledProperty<IEnumerable<ICartesianAxis>?> XAxesProperty =
        AvaloniaProperty.Register<CartesianChart, IEnumerable<ICartesianAxis>?>(nameof(XAxes));

    /// <summary>The Y axes.</summary>
    public static readonly StyledProperty<IEnumerable<ICartesianAxis>?> YAxesProperty =
        AvaloniaProperty.Register<CartesianChart, IEnumerable<ICartesianAxis>?>(nameof(YAxes));

    /// <summary>The sections (shaded ranges).</summary>
    public static readonly StyledProperty<IEnumerable<IChartElement>?> SectionsProperty =
        AvaloniaProperty.Register<CartesianChart, IEnumerable<IChartElement>?>(nameof(Sections));

    CartesianChartEngine ICartesianChartView.Core => (CartesianChartEngine)CoreChart;

    /// <inheritdoc cref="ICartesianChartView.XAxes"/>
    public IEnumerable<ICartesianAxis>? XAxes { get => GetValue(XAxesProperty); set => SetValue(XAxesProperty, value); }

    IEnumerable<ICartesianAxis> ICartesianChartView.XAxes => XAxes ?? [];

    /// <inheritdoc cref="ICartesianChartView.YAxes"/>
    public IEnumerable<ICartesianAxis>? YAxes { get => GetValue(YAxesProperty); set => SetValue(YAxesProperty, value); }

    IEnumerable<ICartesianAxis> ICartesianChartView.YAxes => YAxes ?? [];

    /// <inheritdoc cref="ICartesianChartView.Sections"/>
    public IEnumerable<IChartElement>? Sections { get => GetValue(SectionsProperty); set => SetValue(SectionsProperty, value); }

    IEnumerable<IChartElement> ICartesianChartView.Sections => Sections ?? [];

    /// <inheritdoc/>
    protected override Chart CreateCoreChart() => new CartesianChartEngine(this, CoreCanvas);

    /// <summary>Gives the chart one X and one Y axis and an empty sections collection.</summary>
    protected override void InitializeObservedProperties()
    {
        SetCurrentValue(XAxesProperty, new AxesCollection { new Axis() });
        SetCurrentValue(YAxesProperty, new AxesCollection { new Axis() });
        SetCurrentValue(SectionsProperty, new SectionsCollection());
    }
}
