namespace LiveChartsCore.Drawing;

/// <summary>
/// A point in pixels.
/// </summary>
public struct LvcPoint
{
    /// <summary>Initializes a new point.</summary>
    public LvcPoint(float x, float y)
    {
        X = x;
        Y = y;
    }

    /// <summary>Initializes a new point from doubles.</summary>
    public LvcPoint(double x, double y) : this((float)x, (float)y) { }

    /// <summary>Gets or sets the x coordinate.</summary>
    public float X { get; set; }

    /// <summary>Gets or sets the y coordinate.</summary>
    public float Y { get; set; }

    /// <summary>Compares two points.</summary>
    public static bool operator ==(LvcPoint a, LvcPoint b) => a.X == b.X && a.Y == b.Y;

    /// <summary>Compares two points.</summary>
    public static bool operator !=(LvcPoint a, LvcPoint b) => !(a == b);

    /// <inheritdoc/>
    public override bool Equals(object? obj) => obj is LvcPoint p && p == this;

    /// <inheritdoc/>
    public override int GetHashCode() => System.HashCode.Combine(X, Y);

    /// <inheritdoc/>
    public override string ToString() => $"({X}, {Y})";
}

/// <summary>
/// A point in chart values.
/// </summary>
public struct LvcPointD
{
    /// <summary>Initializes a new point.</summary>
    public LvcPointD(double x, double y)
    {
        X = x;
        Y = y;
    }

    /// <summary>Gets or sets the x coordinate.</summary>
    public double X { get; set; }

    /// <summary>Gets or sets the y coordinate.</summary>
    public double Y { get; set; }
}
