using System;
using System.Collections;
using LiveChartsCore.SkiaSharpView.TypeConverters;
using System.Windows;

namespace LiveChartsCore.SkiaSharpView.WPF;

/// <summary>
/// The base of the WPF series wrappers: a XAML element that stands for the library series it
/// wraps; the chart reads it as that series.
/// </summary>
public abstract class XamlSeries : FrameworkElement
{
    /// <summary>Gets the library series this element stands for.</summary>
    protected abstract ISeries WrappedSeries { get; }

    /// <summary>
    /// Hands a bound value to the wrapped series' values: an enumerable is passed as it is (its
    /// items are mapped by their runtime type), a string of comma-separated numbers becomes the
    /// numbers, another single value becomes a one-item list, and null clears the values.
    /// </summary>
    protected void ValuesMap(object? value)
    {
        WrappedSeries.Values = value switch
        {
            null => null,
            string text => (IEnumerable?)new ValuesTypeConverter().ConvertFrom(text),
            IEnumerable values => values,
            _ => new[] { value }
        };
    }
}
