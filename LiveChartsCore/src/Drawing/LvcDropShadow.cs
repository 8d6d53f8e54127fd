namespace LiveChartsCore.Drawing;

/// <summary>
/// A drop shadow: offset, blur and color.
/// </summary>
public class LvcDropShadow
{
    /// <summary>Initializes a new drop shadow.</summary>
    public LvcDropShadow(float dx, float dy, float sigmaX, float sigmaY, LvcColor color)
    {
        Dx = dx;
        Dy = dy;
        SigmaX = sigmaX;
        SigmaY = sigmaY;
        Color = color;
    }

    /// <summary>Gets the horizontal offset.</summary>
    public float Dx { get; }

    /// <summary>Gets the vertical offset.</summary>
    public float Dy { get; }

    /// <summary>Gets the horizontal blur.</summary>
    public float SigmaX { get; }

    /// <summary>Gets the vertical blur.</summary>
    public float SigmaY { get; }

    /// <summary>Gets the color.</summary>
    public LvcColor Color { get; }
}
