namespace LiveChartsCore.Drawing;

/// <summary>
/// Space around an element, in pixels.
/// </summary>
public class Padding
{
    /// <summary>Initializes a padding of zero.</summary>
    public Padding() { }

    /// <summary>Initializes the same padding on every side.</summary>
    public Padding(double all) : this(all, all, all, all) { }

    /// <summary>Initializes a horizontal and a vertical padding.</summary>
    public Padding(double horizontal, double vertical) : this(horizontal, vertical, horizontal, vertical) { }

    /// <summary>Initializes each side.</summary>
    public Padding(double left, double top, double right, double bottom)
    {
        Left = (float)left;
        Top = (float)top;
        Right = (float)right;
        Bottom = (float)bottom;
    }

    /// <summary>Gets or sets the left side.</summary>
    public float Left { get; set; }

    /// <summary>Gets or sets the top side.</summary>
    public float Top { get; set; }

    /// <summary>Gets or sets the right side.</summary>
    public float Right { get; set; }

    /// <summary>Gets or sets the bottom side.</summary>
    public float Bottom { get; set; }

    /// <summary>Gets the padding that is zero on every side.</summary>
    public static Padding Default => new();

    /// <inheritdoc/>
    public override bool Equals(object? obj) =>
        obj is Padding p && p.Left == Left && p.Top == Top && p.Right == Right && p.Bottom == Bottom;

    /// <inheritdoc/>
    public override int GetHashCode() => System.HashCode.Combine(Left, Top, Right, Bottom);

    /// <inheritdoc/>
    public override string ToString() => $"{Left}, {Top}, {Right}, {Bottom}";
}
