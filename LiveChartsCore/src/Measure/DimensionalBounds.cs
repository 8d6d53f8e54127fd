namespace LiveChartsCore.Measure;

/// <summary>
/// The bounds of a series in each dimension.
/// </summary>
public class DimensionalBounds
{
    /// <summary>Gets the bounds of the primary values (Y).</summary>
    public Bounds PrimaryBounds { get; } = new();

    /// <summary>Gets the bounds of the secondary values (X).</summary>
    public Bounds SecondaryBounds { get; } = new();

    /// <summary>Gets the bounds of the tertiary values (weights).</summary>
    public Bounds TertiaryBounds { get; } = new();

    /// <summary>Gets the bounds of the primary values of the points inside the visible X range.</summary>
    public Bounds VisiblePrimaryBounds { get; } = new();

    /// <summary>Gets the bounds of the secondary values of the points inside the visible Y range.</summary>
    public Bounds VisibleSecondaryBounds { get; } = new();

    /// <summary>Gets whether no value was appended.</summary>
    public bool IsEmpty => PrimaryBounds.IsEmpty && SecondaryBounds.IsEmpty;
}

/// <summary>
/// The bounds a series gives its axes.
/// </summary>
public class SeriesBounds(DimensionalBounds bounds, bool hasData)
{
    /// <summary>Gets the bounds.</summary>
    public DimensionalBounds Bounds { get; } = bounds;

    /// <summary>Gets whether the series had points.</summary>
    public bool HasData { get; } = hasData;
}
