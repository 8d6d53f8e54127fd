namespace LiveChartsCore.Kernel;

/// <summary>
/// Where a data point lies in chart values: its primary (Y) and secondary (X) values, and the
/// further values some series read (weight, box quartiles, error bars).
/// </summary>
public readonly struct Coordinate
{
    /// <summary>Initializes a point at X and Y.</summary>
    public Coordinate(double secondaryValue, double primaryValue)
    {
        SecondaryValue = secondaryValue;
        PrimaryValue = primaryValue;
    }

    /// <summary>Initializes a point at X and Y with a weight (heat, bubble size).</summary>
    public Coordinate(double secondaryValue, double primaryValue, double weight) : this(secondaryValue, primaryValue)
    {
        TertiaryValue = weight;
    }

    /// <summary>Initializes a point at X and Y with its error bars.</summary>
    public Coordinate(double secondaryValue, double primaryValue, Error error) : this(secondaryValue, primaryValue)
    {
        PointError = error;
    }

    /// <summary>
    /// Initializes a box: at X, its maximum (primary), third quartile (tertiary), first quartile
    /// (quaternary), minimum (quinary) and median (senary).
    /// </summary>
    public Coordinate(double secondaryValue, double max, double thirdQuartile, double firstQuartile, double min, double median)
        : this(secondaryValue, max)
    {
        TertiaryValue = thirdQuartile;
        QuaternaryValue = firstQuartile;
        QuinaryValue = min;
        SenaryValue = median;
    }

    private Coordinate(bool isEmpty) : this(0, 0) { IsEmpty = isEmpty; }

    /// <summary>A coordinate that stands for a missing value (a gap).</summary>
    public static Coordinate Empty { get; } = new(true);

    /// <summary>Gets whether the point is a gap.</summary>
    public bool IsEmpty { get; }

    /// <summary>Gets the primary value (Y in a cartesian chart).</summary>
    public double PrimaryValue { get; }

    /// <summary>Gets the secondary value (X in a cartesian chart).</summary>
    public double SecondaryValue { get; }

    /// <summary>Gets the tertiary value (a weight, or a box's third quartile).</summary>
    public double TertiaryValue { get; }

    /// <summary>Gets the quaternary value (a box's first quartile).</summary>
    public double QuaternaryValue { get; }

    /// <summary>Gets the quinary value (a box's minimum).</summary>
    public double QuinaryValue { get; }

    /// <summary>Gets the senary value (a box's median).</summary>
    public double SenaryValue { get; }

    /// <summary>Gets the error bars.</summary>
    public Error PointError { get; }

    /// <inheritdoc/>
    public override string ToString() => IsEmpty ? "Empty" : $"({SecondaryValue}, {PrimaryValue})";
}

/// <summary>
/// The error bars of a point: how far below and above (Yi, Yj) and left and right (Xi, Xj) of it
/// the error reaches.
/// </summary>
public readonly struct Error
{
    /// <summary>Initializes the same error on both sides of Y.</summary>
    public Error(double yError) : this(0, 0, yError, yError) { }

    /// <summary>Initializes the errors on each side of X and Y.</summary>
    public Error(double xi, double xj, double yi, double yj)
    {
        Xi = xi;
        Xj = xj;
        Yi = yi;
        Yj = yj;
        _hasValue = true;
    }

    private readonly bool _hasValue;

    /// <summary>Gets the error left of X.</summary>
    public double Xi { get; }

    /// <summary>Gets the error right of X.</summary>
    public double Xj { get; }

    /// <summary>Gets the error below Y.</summary>
    public double Yi { get; }

    /// <summary>Gets the error above Y.</summary>
    public double Yj { get; }

    /// <summary>Gets whether no error was given.</summary>
    public bool IsEmpty => !_hasValue;
}
