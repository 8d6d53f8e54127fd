using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Events;

namespace LiveChartsCore.VisualElements;

/// <summary>
/// A visual element the pointer can press.
/// </summary>
public interface IInteractable : IChartElement
{
    /// <summary>Raised when the pointer presses the element.</summary>
    event VisualElementHandler? PointerDown;

    /// <summary>Gets the area, in pixels, where the pointer finds the element.</summary>
    LvcRectangle GetHitBox();
}

/// <summary>
/// What the chart calls on a visual element the pointer pressed.
/// </summary>
public interface IInternalInteractable
{
    /// <summary>Raises the element's <see cref="IInteractable.PointerDown"/> event.</summary>
    void InvokePointerDown(VisualElementEventArgs args);
}
