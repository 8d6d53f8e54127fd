using System;
using LiveChartsCore.Drawing;

namespace LiveChartsCore.Measure;

/// <summary>
/// Maps polar chart values to pixels: an angle value to degrees (clockwise from the positive X
/// axis, starting at the initial rotation and spanning the total angle), a radius value to a
/// distance from the centre between the inner and the outer radius, and both to a point.
/// </summary>
public class PolarScaler
{
    private readonly double _minAngle;
    private readonly double _angleSpan;
    private readonly double _minRadius;
    private readonly double _radiusSpan;

    /// <summary>
    /// Initializes a scaler around <paramref name="center"/>: <paramref name="minAngleValue"/> is at
    /// <paramref name="initialRotation"/> degrees and <paramref name="maxAngleValue"/>
    /// <paramref name="totalAngle"/> degrees further (the other way round when inverted);
    /// <paramref name="minRadiusValue"/> is at <paramref name="innerRadius"/> and
    /// <paramref name="maxRadiusValue"/> at <paramref name="outerRadius"/> (the other way round when inverted).
    /// </summary>
    public PolarScaler(
        LvcPoint center, float innerRadius, float outerRadius,
        double minAngleValue, double maxAngleValue, double minRadiusValue, double maxRadiusValue,
        double initialRotation, double totalAngle, bool isAngleInverted = false, bool isRadiusInverted = false)
    {
        if (maxAngleValue == minAngleValue) { minAngleValue -= 1; maxAngleValue += 1; }
        if (maxRadiusValue == minRadiusValue) { minRadiusValue -= 1; maxRadiusValue += 1; }
        Center = center;
        InnerRadius = innerRadius;
        OuterRadius = outerRadius;
        InitialRotation = initialRotation;
        TotalAngle = totalAngle;
        IsAngleInverted = isAngleInverted;
        IsRadiusInverted = isRadiusInverted;
        _minAngle = minAngleValue;
        _angleSpan = maxAngleValue - minAngleValue;
        _minRadius = minRadiusValue;
        _radiusSpan = maxRadiusValue - minRadiusValue;
    }

    /// <summary>Gets the centre, in pixels.</summary>
    public LvcPoint Center { get; }

    /// <summary>Gets the radius, in pixels, of the smallest radius value.</summary>
    public float InnerRadius { get; }

    /// <summary>Gets the radius, in pixels, of the largest radius value.</summary>
    public float OuterRadius { get; }

    /// <summary>Gets the angle, in degrees, of the smallest angle value.</summary>
    public double InitialRotation { get; }

    /// <summary>Gets the degrees the angle values span.</summary>
    public double TotalAngle { get; }

    /// <summary>Gets whether the angle grows counter-clockwise.</summary>
    public bool IsAngleInverted { get; }

    /// <summary>Gets whether the radius shrinks as the value grows.</summary>
    public bool IsRadiusInverted { get; }

    /// <summary>Gets the angle, in degrees clockwise from the positive X axis, of an angle value.</summary>
    public double GetAngle(double angleValue)
    {
        var t = (angleValue - _minAngle) / _angleSpan;
        if (IsAngleInverted) t = 1 - t;
        return InitialRotation + t * TotalAngle;
    }

    /// <summary>Gets the distance, in pixels, from the centre of a radius value.</summary>
    public float GetRadius(double radiusValue)
    {
        var t = (radiusValue - _minRadius) / _radiusSpan;
        if (IsRadiusInverted) t = 1 - t;
        return (float)(InnerRadius + t * (OuterRadius - InnerRadius));
    }

    /// <summary>Gets the pixel of an angle value and a radius value.</summary>
    public LvcPoint ToPixels(double angleValue, double radiusValue) =>
        ToPixelsAt(GetAngle(angleValue), GetRadius(radiusValue));

    /// <summary>Gets the pixel at an angle, in degrees, and a distance from the centre, in pixels.</summary>
    public LvcPoint ToPixelsAt(double degrees, double radius)
    {
        var a = degrees * Math.PI / 180d;
        return new LvcPoint(Center.X + Math.Cos(a) * radius, Center.Y + Math.Sin(a) * radius);
    }
}
