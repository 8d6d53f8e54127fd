using System.Collections.Generic;
using System.Windows;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsGeneratedCode;

namespace LiveChartsCore.SkiaSharpView.WPF;

/// <summary>
/// A cartesian chart: series drawn over X and Y axes, with sections and visual elements.
/// </summary>
public class CartesianChart : SourceGenChart, ICartesianChartView
{
    /// <summary>The X axes dependency property.</summary>
    public static readonly DependencyProperty XAxesProperty =
        RegisterChartProperty<IEnumerable<ICartesianAxis>?>(nameof(XAxes), typeof(CartesianChart), null);

    /// <summary>The Y axes dependency property.</summary>
    public static readonly DependencyProperty YAxesProperty =
        RegisterChartProperty<IEnumerable<ICartesianAxis>?>(nameof(YAxes), typeof(CartesianChart), null);

    /// <summary>The sections dependency property.</summary>
    public static readonly DependencyProperty SectionsProperty =
        RegisterChartProperty<IEnumerable<IChartElement>?>(nameof(Sections), typeof(CartesianChart), null);

    CartesianChartEngine ICartesianChartView.Core => (CartesianChartEngine)CoreChart;

    /// <inheritdoc/>
    public IEnumerable<ICartesianAxis> XAxes
    {
        get => (IEnumerable<ICartesianAxis>?)GetValue(XAxesProperty) ?? [];
        set => SetValue(XAxesProperty, value);
    }

    /// <inheritdoc/>
    public IEnumerable<ICartesianAxis> YAxes
    {
        get => (IEnumerable<ICartesianAxis>?)GetValue(YAxesProperty) ?? [];
        set => SetValue(YAxesProperty, value);
    }

    /// <inheritdoc/>
    public IEnumerable<IChartElement> Sections
    {
        get => (IEnumerable<IChartElement>?)GetValue(SectionsProperty) ?? [];
        set => SetValue(SectionsProperty, value);
    }

    /// <inheritdoc/>
    protected override Chart CreateCoreChart() => new CartesianChartEngine(this, CoreCanvas);

    /// <summary>Gives the chart its own sync object, one X and one Y axis and an empty sections collection.</summary>
    protected override void InitializeObservedProperties()
    {
        base.InitializeObservedProperties();
        SetCurrentValue(XAxesProperty, new AxesCollection { new Axis() });
        SetCurrentValue(YAxesProperty, new AxesCollection { new Axis() });
        SetCurrentValue(SectionsProperty, new SectionsCollection());
    }
}
