using LiveChartsCore.Painting;

namespace LiveChartsCore.Drawing;

/// <summary>
/// What a backend draws a frame on. The canvas hands it each paint in turn, then each of the
/// paint's elements.
/// </summary>
public abstract class DrawingContext
{
    /// <summary>Gets or sets the paint being drawn with.</summary>
    public Paint? ActivePaint { get; set; }

    /// <summary>Called before the first paint of a frame.</summary>
    public virtual void OnBeginDraw() { }

    /// <summary>Called after the last paint of a frame.</summary>
    public virtual void OnEndDraw() { }

    /// <summary>Makes the paint the active one.</summary>
    public virtual void SelectPaint(Paint paint)
    {
        ActivePaint = paint;
        paint.InitializeTask(this);
    }

    /// <summary>Releases the active paint.</summary>
    public virtual void ClearPaintSelection(Paint paint)
    {
        paint.Dispose();
        ActivePaint = null;
    }

    /// <summary>Draws one element with the active paint.</summary>
    public abstract void Draw(IDrawnElement element);
}
