using System;

namespace LiveChartsCore.SkiaSharpView;

/// <summary>
/// An axis of durations: values are <see cref="TimeSpan.Ticks"/>, labels come from a formatter, and
/// steps are 1, 2 or 5 times a power of ten of the unit (never less than one unit).
/// </summary>
public class TimeSpanAxis : Axis
{
    /// <summary>Initializes a duration axis with the unit of its data (one point's width) and the label formatter.</summary>
    public TimeSpanAxis(TimeSpan unit, Func<TimeSpan, string> formatter)
    {
        UnitWidth = unit.Ticks;
        MinStep = unit.Ticks;
        StepUnit = unit.Ticks;
        Labeler = value => formatter(new TimeSpan((long)Math.Clamp(value, TimeSpan.MinValue.Ticks, TimeSpan.MaxValue.Ticks)));
    }
}
