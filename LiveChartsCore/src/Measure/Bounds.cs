using System;

namespace LiveChartsCore.Measure;

/// <summary>
/// The smallest and largest value seen in one dimension.
/// </summary>
public class Bounds
{
    /// <summary>Initializes bounds that hold no value yet.</summary>
    public Bounds() { }

    /// <summary>Initializes bounds over a range.</summary>
    public Bounds(double min, double max)
    {
        Min = min;
        Max = max;
        IsEmpty = false;
    }

    /// <summary>Gets whether no value was appended.</summary>
    public bool IsEmpty { get; private set; } = true;

    /// <summary>Gets or sets the largest value.</summary>
    public double Max { get; set; } = double.MinValue;

    /// <summary>Gets or sets the smallest value.</summary>
    public double Min { get; set; } = double.MaxValue;

    /// <summary>Gets or sets the space a point takes, in chart values (a bar's band).</summary>
    public double PaddingMax { get; set; }

    /// <summary>Gets or sets the space a point takes below the smallest value.</summary>
    public double PaddingMin { get; set; }

    /// <summary>Gets or sets the smallest distance between two appended values (0 when unknown).</summary>
    public double MinDelta { get; set; } = double.MaxValue;

    /// <summary>Gets the distance between the largest and the smallest value.</summary>
    public double Delta => IsEmpty ? 0 : Max - Min;

    /// <summary>Takes a value into the bounds.</summary>
    public void AppendValue(double value)
    {
        if (double.IsNaN(value) || double.IsInfinity(value)) return;
        if (value > Max) Max = value;
        if (value < Min) Min = value;
        IsEmpty = false;
    }

    /// <summary>Takes other bounds into these.</summary>
    public void AppendValue(Bounds bounds)
    {
        if (bounds.IsEmpty) return;
        AppendValue(bounds.Max);
        AppendValue(bounds.Min);
        PaddingMax = Math.Max(PaddingMax, bounds.PaddingMax);
        PaddingMin = Math.Max(PaddingMin, bounds.PaddingMin);
        MinDelta = Math.Min(MinDelta, bounds.MinDelta);
    }

    /// <inheritdoc/>
    public override string ToString() => IsEmpty ? "Empty" : $"[{Min}, {Max}]";
}

/// <summary>
/// The limits an axis shows and the data range under them.
/// </summary>
public readonly record struct AxisLimit(double Min, double Max, double DataMin, double DataMax);
