using System;

namespace LiveChartsCore.Physics;

/// <summary>
/// Easing functions: each maps the elapsed fraction of an animation (0 to 1) to its progress.
/// </summary>
public static class EasingFunctions
{
    /// <summary>Constant speed.</summary>
    public static Func<float, float> Linear { get; } = t => t;

    /// <summary>Starts slow, ends fast (quadratic).</summary>
    public static Func<float, float> QuadraticIn { get; } = t => t * t;

    /// <summary>Starts fast, ends slow (quadratic).</summary>
    public static Func<float, float> QuadraticOut { get; } = t => t * (2 - t);

    /// <summary>Starts fast, ends slow (cubic).</summary>
    public static Func<float, float> CubicOut { get; } = t => 1 - MathF.Pow(1 - t, 3);

    /// <summary>Slow at both ends (sine).</summary>
    public static Func<float, float> SinInOut { get; } = t => -(MathF.Cos(MathF.PI * t) - 1) / 2;

    /// <summary>Overshoots, then settles (elastic).</summary>
    public static Func<float, float> ElasticOut { get; } =
        t => t is 0 or 1 ? t : MathF.Pow(2, -10 * t) * MathF.Sin((t * 10 - 0.75f) * (2 * MathF.PI / 3)) + 1;

    /// <summary>Bounces at the end.</summary>
    public static Func<float, float> BounceOut { get; } = t =>
    {
        const float n = 7.5625f, d = 2.75f;
        if (t < 1 / d) return n * t * t;
        if (t < 2 / d) return n * (t -= 1.5f / d) * t + 0.75f;
        if (t < 2.5 / d) return n * (t -= 2.25f / d) * t + 0.9375f;
        return n * (t -= 2.625f / d) * t + 0.984375f;
    };

    /// <summary>
    /// The easing of a transition whose start and end values are already known; used as the
    /// library's default.
    /// </summary>
    public static Func<float, float> EaseOut { get; } = CubicOut;
}
