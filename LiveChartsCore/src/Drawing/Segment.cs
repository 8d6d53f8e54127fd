using System.Collections.Generic;
using LiveChartsCore.Generators;
using LiveChartsCore.Motion;

namespace LiveChartsCore.Drawing;

/// <summary>
/// One piece of a path, ending at (Xj, Yj). A cubic bezier piece bends through the control points
/// (Xi, Yi) and (Xm, Ym); a straight or step piece only reads its end.
/// </summary>
public class Segment : Animatable
{
    private readonly FloatMotionProperty _xi = new(0f);
    private readonly FloatMotionProperty _yi = new(0f);
    private readonly FloatMotionProperty _xm = new(0f);
    private readonly FloatMotionProperty _ym = new(0f);
    private readonly FloatMotionProperty _xj = new(0f);
    private readonly FloatMotionProperty _yj = new(0f);

    /// <summary>Gets or sets an id that keeps a segment with its data point across measures.</summary>
    public int Id { get; set; }

    /// <summary>Gets or sets the x of the first control point.</summary>
    [MotionProperty] public float Xi { get => _xi.GetMovement(this); set => _xi.SetMovement(value, this); }

    /// <summary>Gets or sets the y of the first control point.</summary>
    [MotionProperty] public float Yi { get => _yi.GetMovement(this); set => _yi.SetMovement(value, this); }

    /// <summary>Gets or sets the x of the second control point.</summary>
    [MotionProperty] public float Xm { get => _xm.GetMovement(this); set => _xm.SetMovement(value, this); }

    /// <summary>Gets or sets the y of the second control point.</summary>
    [MotionProperty] public float Ym { get => _ym.GetMovement(this); set => _ym.SetMovement(value, this); }

    /// <summary>Gets or sets the x of the end.</summary>
    [MotionProperty] public float Xj { get => _xj.GetMovement(this); set => _xj.SetMovement(value, this); }

    /// <summary>Gets or sets the y of the end.</summary>
    [MotionProperty] public float Yj { get => _yj.GetMovement(this); set => _yj.SetMovement(value, this); }

    /// <summary>The definitions of the segment's properties.</summary>
    public static Dictionary<string, PropertyDefinition> PropertyDefinitions { get; } = new()
    {
        { nameof(Xi), new(nameof(Xi), typeof(float), g => ((Segment)g).Xi, (g, v) => ((Segment)g).Xi = v is float f ? f : 0f, g => ((Segment)g)._xi) },
        { nameof(Yi), new(nameof(Yi), typeof(float), g => ((Segment)g).Yi, (g, v) => ((Segment)g).Yi = v is float f ? f : 0f, g => ((Segment)g)._yi) },
        { nameof(Xm), new(nameof(Xm), typeof(float), g => ((Segment)g).Xm, (g, v) => ((Segment)g).Xm = v is float f ? f : 0f, g => ((Segment)g)._xm) },
        { nameof(Ym), new(nameof(Ym), typeof(float), g => ((Segment)g).Ym, (g, v) => ((Segment)g).Ym = v is float f ? f : 0f, g => ((Segment)g)._ym) },
        { nameof(Xj), new(nameof(Xj), typeof(float), g => ((Segment)g).Xj, (g, v) => ((Segment)g).Xj = v is float f ? f : 0f, g => ((Segment)g)._xj) },
        { nameof(Yj), new(nameof(Yj), typeof(float), g => ((Segment)g).Yj, (g, v) => ((Segment)g).Yj = v is float f ? f : 0f, g => ((Segment)g)._yj) },
    };

    /// <inheritdoc/>
    protected override Dictionary<string, PropertyDefinition> GetPropertyDefinitions() => PropertyDefinitions;
}
