using System.Collections.Generic;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.VisualElements;

namespace LiveChartsCore.Kernel.Events;

/// <summary>Handles an event about one point of a typed series.</summary>
public delegate void ChartPointHandler<TModel, TVisual, TLabel>(IChartView chart, ChartPoint<TModel, TVisual, TLabel>? point);

/// <summary>Handles an event about points of a typed series.</summary>
public delegate void ChartPointsHandler<TModel, TVisual, TLabel>(IChartView chart, IEnumerable<ChartPoint<TModel, TVisual, TLabel>> points);

/// <summary>Handles an event about points of a chart.</summary>
public delegate void ChartPointsHandler(IChartView chart, IEnumerable<ChartPoint>? points);

/// <summary>Handles a change of the hovered points: the points entered and the points left.</summary>
public delegate void ChartPointHoverHandler(IChartView chart, IEnumerable<ChartPoint>? newItems, IEnumerable<ChartPoint>? oldItems);

/// <summary>Handles an event of a visual element.</summary>
public delegate void VisualElementHandler(IInteractable visual, VisualElementEventArgs args);

/// <summary>Handles a press on visual elements.</summary>
public delegate void VisualElementsHandler(IChartView chart, VisualElementsEventArgs args);

/// <summary>What a visual element event tells.</summary>
public class VisualElementEventArgs(Chart chart, IInteractable visualElement, LvcPoint pointerLocation)
{
    /// <summary>Gets the chart.</summary>
    public Chart Chart { get; } = chart;

    /// <summary>Gets the element.</summary>
    public IInteractable VisualElement { get; } = visualElement;

    /// <summary>Gets where the pointer was.</summary>
    public LvcPoint PointerLocation { get; } = pointerLocation;
}

/// <summary>What a press on visual elements tells.</summary>
public class VisualElementsEventArgs(Chart chart, IEnumerable<IInteractable> visualElements, LvcPoint pointerLocation)
{
    /// <summary>Gets the chart.</summary>
    public Chart Chart { get; } = chart;

    /// <summary>Gets the elements under the pointer.</summary>
    public IEnumerable<IInteractable> VisualElements { get; } = visualElements;

    /// <summary>Gets where the pointer was.</summary>
    public LvcPoint PointerLocation { get; } = pointerLocation;
}
