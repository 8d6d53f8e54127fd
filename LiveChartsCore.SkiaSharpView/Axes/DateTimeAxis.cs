using System;

namespace LiveChartsCore.SkiaSharpView;

/// <summary>
/// An axis of dates: values are <see cref="DateTime.Ticks"/>, labels come from a formatter, and
/// steps are 1, 2 or 5 times a power of ten of the unit (never less than one unit).
/// </summary>
public class DateTimeAxis : Axis
{
    /// <summary>Initializes a date axis with the unit of its data (one point's width) and the label formatter.</summary>
    public DateTimeAxis(TimeSpan unit, Func<DateTime, string> formatter)
    {
        UnitWidth = unit.Ticks;
        MinStep = unit.Ticks;
        StepUnit = unit.Ticks;
        Labeler = value => formatter(new DateTime((long)Math.Clamp(value, DateTime.MinValue.Ticks, DateTime.MaxValue.Ticks)));
    }
}
