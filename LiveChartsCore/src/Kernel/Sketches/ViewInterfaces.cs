using System;
using System.Collections.Generic;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel.Events;
using LiveChartsCore.Measure;
using LiveChartsCore.Motion;
using LiveChartsCore.VisualElements;

namespace LiveChartsCore.Kernel.Sketches;

/// <summary>
/// A chart control, as its engine sees it.
/// </summary>
public interface IChartView
{
    /// <summary>Gets the engine.</summary>
    Chart CoreChart { get; }

    /// <summary>Gets the canvas the engine draws on.</summary>
    CoreMotionCanvas CoreCanvas { get; }

    /// <summary>Gets the size of the control.</summary>
    LvcSize ControlSize { get; }

    /// <summary>Gets or sets the object measures and frames lock on.</summary>
    object SyncContext { get; set; }

    /// <summary>Gets the series.</summary>
    IEnumerable<ISeries> Series { get; }

    /// <summary>Gets the visual elements.</summary>
    IEnumerable<IChartElement> VisualElements { get; }

    /// <summary>Gets or sets the margin between the control and the plot area; null is measured.</summary>
    Margin? DrawMargin { get; set; }

    /// <summary>Gets or sets how long changes animate.</summary>
    TimeSpan AnimationsSpeed { get; set; }

    /// <summary>Gets or sets the easing of the animations; null disables them.</summary>
    Func<float, float>? EasingFunction { get; set; }

    /// <summary>Gets or sets where the legend stands.</summary>
    LegendPosition LegendPosition { get; set; }

    /// <summary>Gets or sets where the tooltip stands.</summary>
    TooltipPosition TooltipPosition { get; set; }

    /// <summary>Gets or sets how the points under the pointer are found.</summary>
    FindingStrategy FindingStrategy { get; set; }

    /// <summary>Gets the tooltip, if the control has one.</summary>
    IChartTooltip? Tooltip { get; }

    /// <summary>Gets the legend, if the control has one.</summary>
    IChartLegend? Legend { get; }

    /// <summary>Runs an action on the control's UI thread.</summary>
    void InvokeOnUIThread(Action action);

    /// <summary>Raised when a press lands on data points.</summary>
    event ChartPointsHandler? DataPointerDown;

    /// <summary>Raised when the points under the pointer change.</summary>
    event ChartPointHoverHandler? HoveredPointsChanged;

    /// <summary>Raised when a press lands on visual elements.</summary>
    event VisualElementsHandler? VisualElementsPointerDown;

    /// <summary>Raises <see cref="DataPointerDown"/>.</summary>
    void OnDataPointerDown(IEnumerable<ChartPoint> points, LvcPoint pointer);

    /// <summary>Raises <see cref="HoveredPointsChanged"/>.</summary>
    void OnHoveredPointsChanged(IEnumerable<ChartPoint>? newItems, IEnumerable<ChartPoint>? oldItems);

    /// <summary>Raises <see cref="VisualElementsPointerDown"/>.</summary>
    void OnVisualElementPointerDown(IEnumerable<IInteractable> visualElements, LvcPoint pointer);
}

/// <summary>A tooltip the chart shows over the hovered points.</summary>
public interface IChartTooltip
{
    /// <summary>Shows the points.</summary>
    void Show(IEnumerable<ChartPoint> foundPoints, Chart chart);

    /// <summary>Hides the tooltip.</summary>
    void Hide(Chart chart);
}

/// <summary>A legend listing the chart's series.</summary>
public interface IChartLegend
{
    /// <summary>Draws the legend for the chart's series.</summary>
    void Draw(Chart chart);

    /// <summary>Measures the legend.</summary>
    LvcSize Measure(Chart chart);

    /// <summary>Hides the legend.</summary>
    void Hide(Chart chart);
}
