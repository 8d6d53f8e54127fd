using LiveChartsCore.Painting;

namespace LiveChartsCore.Drawing;

/// <summary>
/// Something a <see cref="Paint"/> draws on the canvas.
/// </summary>
public interface IDrawnElement
{
    /// <summary>Gets or sets the x coordinate.</summary>
    float X { get; set; }

    /// <summary>Gets or sets the y coordinate.</summary>
    float Y { get; set; }

    /// <summary>Gets or sets the opacity, from 0 to 1.</summary>
    float Opacity { get; set; }

    /// <summary>Gets or sets whether every animated property has landed.</summary>
    bool IsValid { get; set; }

    /// <summary>Gets or sets the time of the frame being drawn.</summary>
    long CurrentTime { get; set; }

    /// <summary>Gets or sets whether the element leaves the canvas once its transitions land.</summary>
    bool RemoveOnCompleted { get; set; }

    /// <summary>Gets or sets the paint that outlines the element, when it draws itself.</summary>
    Paint? Stroke { get; set; }

    /// <summary>Gets or sets the paint that fills the element, when it draws itself.</summary>
    Paint? Fill { get; set; }

    /// <summary>Gets or sets the element's own paint (the one a label writes its text with).</summary>
    Paint? Paint { get; set; }

    /// <summary>Draws the element with the context's active paint.</summary>
    void Draw(DrawingContext context);

    /// <summary>Measures the element.</summary>
    LvcSize Measure();

    /// <summary>Disposes the element's own paints.</summary>
    void DisposePaints();
}

/// <summary>
/// A geometry drawn in one color of its own.
/// </summary>
public interface IColoredGeometry
{
    /// <summary>Gets or sets the color.</summary>
    LvcColor Color { get; set; }
}
