namespace LiveChartsCore.Drawing;

/// <summary>
/// A rectangle in pixels.
/// </summary>
public struct LvcRectangle
{
    /// <summary>Initializes a new rectangle from its location and size.</summary>
    public LvcRectangle(LvcPoint location, LvcSize size)
    {
        Location = location;
        Size = size;
        IsEmpty = false;
    }

    /// <summary>Gets a rectangle that stands for "no rectangle".</summary>
    public static LvcRectangle Empty { get; } = new() { IsEmpty = true };

    /// <summary>Gets or sets the top-left corner.</summary>
    public LvcPoint Location { get; set; }

    /// <summary>Gets or sets the size.</summary>
    public LvcSize Size { get; set; }

    /// <summary>Gets whether this is <see cref="Empty"/>.</summary>
    public bool IsEmpty { get; private set; }

    /// <summary>Gets the left edge.</summary>
    public readonly float X => Location.X;

    /// <summary>Gets the top edge.</summary>
    public readonly float Y => Location.Y;

    /// <summary>Gets the width.</summary>
    public readonly float Width => Size.Width;

    /// <summary>Gets the height.</summary>
    public readonly float Height => Size.Height;

    /// <summary>Whether the point lies inside the rectangle, edges included.</summary>
    public readonly bool Contains(LvcPoint p) =>
        !IsEmpty && p.X >= X && p.X <= X + Width && p.Y >= Y && p.Y <= Y + Height;

    /// <inheritdoc/>
    public override readonly string ToString() => IsEmpty ? "Empty" : $"[{X}, {Y}, {Width}, {Height}]";
}
