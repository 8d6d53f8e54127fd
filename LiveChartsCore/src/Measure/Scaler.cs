using System;

namespace LiveChartsCore.Measure;

/// <summary>
/// Maps chart values to pixels along one dimension, linearly, or in log space when a log base is given.
/// </summary>
public class Scaler
{
    private readonly double _minPx;
    private readonly double _minValue;
    private readonly double _pixelsPerValue;
    private readonly double? _logBase;

    /// <summary>
    /// Initializes a scaler that puts <paramref name="minValue"/> at <paramref name="minPixel"/> and
    /// <paramref name="maxValue"/> at <paramref name="maxPixel"/> (pass the pixels swapped to invert).
    /// With a log base, values are scaled by their logarithm; the limits are given as values.
    /// </summary>
    public Scaler(double minPixel, double maxPixel, double minValue, double maxValue, double? logBase = null)
    {
        _logBase = logBase;
        if (logBase is double b)
        {
            minValue = Math.Log(minValue, b);
            maxValue = Math.Log(maxValue, b);
        }
        if (maxValue == minValue)
        {
            minValue -= 1;
            maxValue += 1;
        }
        _minPx = minPixel;
        _minValue = minValue;
        _pixelsPerValue = (maxPixel - minPixel) / (maxValue - minValue);
        MinPixel = (float)minPixel;
        MaxPixel = (float)maxPixel;
    }

    /// <summary>Gets the pixel of the smallest value.</summary>
    public float MinPixel { get; }

    /// <summary>Gets the pixel of the largest value.</summary>
    public float MaxPixel { get; }

    /// <summary>Gets the pixel of a value.</summary>
    public float ToPixels(double value)
    {
        if (_logBase is double b) value = Math.Log(value, b);
        return (float)(_minPx + (value - _minValue) * _pixelsPerValue);
    }

    /// <summary>Gets the value at a pixel.</summary>
    public double ToChartValues(double pixels)
    {
        var v = _minValue + (pixels - _minPx) / _pixelsPerValue;
        return _logBase is double b ? Math.Pow(b, v) : v;
    }

    /// <summary>Gets how many pixels a distance in chart values takes (linear scale).</summary>
    public float MeasureInPixels(double distance) => (float)Math.Abs(distance * _pixelsPerValue);
}
