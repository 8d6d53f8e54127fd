using System.Collections.Generic;
using LiveChartsCore.Generators;
using LiveChartsCore.Motion;

namespace LiveChartsCore.Drawing;

/// <summary>
/// A ring sector (a pie slice when <see cref="InnerRadius"/> is 0): the part of the ellipse that
/// fits in (X, Y, Width, Height) from <see cref="StartAngle"/> over <see cref="SweepAngle"/>
/// degrees, clockwise from the positive X axis, pushed out from the centre along its middle angle
/// by <see cref="PushOut"/> pixels.
/// </summary>
public abstract class BaseDoughnutGeometry : BoundedDrawnGeometry
{
    private readonly FloatMotionProperty _centerXMotionProperty = new(0f);
    private readonly FloatMotionProperty _centerYMotionProperty = new(0f);
    private readonly FloatMotionProperty _startAngleMotionProperty = new(0f);
    private readonly FloatMotionProperty _sweepAngleMotionProperty = new(0f);
    private readonly FloatMotionProperty _pushOutMotionProperty = new(0f);
    private readonly FloatMotionProperty _innerRadiusMotionProperty = new(0f);
    private readonly FloatMotionProperty _cornerRadiusMotionProperty = new(0f);

    /// <summary>Gets or sets the x of the centre of the ring.</summary>
    [MotionProperty]
    public float CenterX { get => _centerXMotionProperty.GetMovement(this); set => _centerXMotionProperty.SetMovement(value, this); }

    /// <summary>Gets or sets the y of the centre of the ring.</summary>
    [MotionProperty]
    public float CenterY { get => _centerYMotionProperty.GetMovement(this); set => _centerYMotionProperty.SetMovement(value, this); }

    /// <summary>Gets or sets the angle, in degrees, the sector starts at.</summary>
    [MotionProperty]
    public float StartAngle { get => _startAngleMotionProperty.GetMovement(this); set => _startAngleMotionProperty.SetMovement(value, this); }

    /// <summary>Gets or sets the degrees the sector spans, clockwise.</summary>
    [MotionProperty]
    public float SweepAngle { get => _sweepAngleMotionProperty.GetMovement(this); set => _sweepAngleMotionProperty.SetMovement(value, this); }

    /// <summary>Gets or sets how far, in pixels, the sector is moved out from the centre.</summary>
    [MotionProperty]
    public float PushOut { get => _pushOutMotionProperty.GetMovement(this); set => _pushOutMotionProperty.SetMovement(value, this); }

    /// <summary>Gets or sets the radius of the hole, in pixels.</summary>
    [MotionProperty]
    public float InnerRadius { get => _innerRadiusMotionProperty.GetMovement(this); set => _innerRadiusMotionProperty.SetMovement(value, this); }

    /// <summary>Gets or sets the radius, in pixels, of the sector's rounded corners.</summary>
    [MotionProperty]
    public float CornerRadius { get => _cornerRadiusMotionProperty.GetMovement(this); set => _cornerRadiusMotionProperty.SetMovement(value, this); }

    /// <summary>Gets or sets whether the corners curve outwards (the sector flares past its edges) instead of being rounded inside it.</summary>
    public bool InvertedCornerRadius { get; set; }

    /// <summary>The definitions of the doughnut's properties, inherited ones included.</summary>
    public static new Dictionary<string, PropertyDefinition> PropertyDefinitions { get; } = Merge(new()
    {
        { nameof(CenterX), new(nameof(CenterX), typeof(float), g => ((BaseDoughnutGeometry)g).CenterX, (g, v) => ((BaseDoughnutGeometry)g).CenterX = v is float f ? f : 0f, g => ((BaseDoughnutGeometry)g)._centerXMotionProperty) },
        { nameof(CenterY), new(nameof(CenterY), typeof(float), g => ((BaseDoughnutGeometry)g).CenterY, (g, v) => ((BaseDoughnutGeometry)g).CenterY = v is float f ? f : 0f, g => ((BaseDoughnutGeometry)g)._centerYMotionProperty) },
        { nameof(StartAngle), new(nameof(StartAngle), typeof(float), g => ((BaseDoughnutGeometry)g).StartAngle, (g, v) => ((BaseDoughnutGeometry)g).StartAngle = v is float f ? f : 0f, g => ((BaseDoughnutGeometry)g)._startAngleMotionProperty) },
        { nameof(SweepAngle), new(nameof(SweepAngle), typeof(float), g => ((BaseDoughnutGeometry)g).SweepAngle, (g, v) => ((BaseDoughnutGeometry)g).SweepAngle = v is float f ? f : 0f, g => ((BaseDoughnutGeometry)g)._sweepAngleMotionProperty) },
        { nameof(PushOut), new(nameof(PushOut), typeof(float), g => ((BaseDoughnutGeometry)g).PushOut, (g, v) => ((BaseDoughnutGeometry)g).PushOut = v is float f ? f : 0f, g => ((BaseDoughnutGeometry)g)._pushOutMotionProperty) },
        { nameof(InnerRadius), new(nameof(InnerRadius), typeof(float), g => ((BaseDoughnutGeometry)g).InnerRadius, (g, v) => ((BaseDoughnutGeometry)g).InnerRadius = v is float f ? f : 0f, g => ((BaseDoughnutGeometry)g)._innerRadiusMotionProperty) },
        { nameof(CornerRadius), new(nameof(CornerRadius), typeof(float), g => ((BaseDoughnutGeometry)g).CornerRadius, (g, v) => ((BaseDoughnutGeometry)g).CornerRadius = v is float f ? f : 0f, g => ((BaseDoughnutGeometry)g)._cornerRadiusMotionProperty) },
    }, BoundedDrawnGeometry.PropertyDefinitions);

    /// <inheritdoc/>
    protected override Dictionary<string, PropertyDefinition> GetPropertyDefinitions() => PropertyDefinitions;
}
