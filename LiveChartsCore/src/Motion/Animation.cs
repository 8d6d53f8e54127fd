using System;

namespace LiveChartsCore.Motion;

/// <summary>
/// How a motion property moves to a new value: how long it takes and the easing it follows.
/// </summary>
public class Animation
{
    /// <summary>Initializes an animation that completes at once.</summary>
    public Animation() { }

    /// <summary>Initializes an animation with its easing and duration.</summary>
    public Animation(Func<float, float>? easingFunction, TimeSpan duration)
    {
        EasingFunction = easingFunction;
        Duration = (long)duration.TotalMilliseconds;
    }

    /// <summary>Gets or sets the easing: maps the elapsed fraction (0 to 1) to the progress fraction.</summary>
    public Func<float, float>? EasingFunction { get; set; }

    /// <summary>Gets or sets the duration in milliseconds.</summary>
    public long Duration { get; set; }
}
