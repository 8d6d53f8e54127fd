namespace LiveChartsCore.Measure;

/// <summary>
/// The space between a control's edges and a chart's plot area; <see cref="Auto"/> sides are measured.
/// </summary>
public class Margin
{
    /// <summary>A side that is measured.</summary>
    public const double Auto = double.NaN;

    /// <summary>Initializes a margin with every side measured.</summary>
    public Margin() : this(Auto, Auto, Auto, Auto) { }

    /// <summary>Initializes the same margin on every side.</summary>
    public Margin(double all) : this(all, all, all, all) { }

    /// <summary>Initializes each side.</summary>
    public Margin(double left, double top, double right, double bottom)
    {
        Left = left;
        Top = top;
        Right = right;
        Bottom = bottom;
    }

    /// <summary>Gets or sets the left side.</summary>
    public double Left { get; set; }

    /// <summary>Gets or sets the top side.</summary>
    public double Top { get; set; }

    /// <summary>Gets or sets the right side.</summary>
    public double Right { get; set; }

    /// <summary>Gets or sets the bottom side.</summary>
    public double Bottom { get; set; }

    /// <summary>Whether the side is measured.</summary>
    public static bool IsAuto(double side) => double.IsNaN(side);
}
