namespace LiveChartsCore.Drawing;

/// <summary>
/// A size in pixels.
/// </summary>
public struct LvcSize
{
    /// <summary>Initializes a new size.</summary>
    public LvcSize(float width, float height)
    {
        Width = width;
        Height = height;
    }

    /// <summary>Initializes a new size from doubles.</summary>
    public LvcSize(double width, double height) : this((float)width, (float)height) { }

    /// <summary>Gets or sets the width.</summary>
    public float Width { get; set; }

    /// <summary>Gets or sets the height.</summary>
    public float Height { get; set; }

    /// <inheritdoc/>
    public override string ToString() => $"{Width}x{Height}";
}
