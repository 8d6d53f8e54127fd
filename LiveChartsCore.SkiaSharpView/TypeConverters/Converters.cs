using System;
using System.Collections.ObjectModel;
using System.Linq;
using LiveChartsCore.Drawing;
using LiveChartsCore.SkiaSharpView.Painting;

namespace LiveChartsCore.SkiaSharpView.TypeConverters;

/// <summary>Converts a hex color such as "#FF5722" to a <see cref="SolidColorPaint"/> of that color.</summary>
public class HexToPaintTypeConverter : StringTypeConverter
{
    /// <inheritdoc/>
    protected override object? Parse(string text) => new SolidColorPaint(ParseColor(text).AsSKColor());
}

/// <summary>Converts a hex color such as "#FF5722" to an <see cref="LvcColor"/>.</summary>
public class HexToLvcColorTypeConverter : StringTypeConverter
{
    /// <inheritdoc/>
    protected override object? Parse(string text) => ParseColor(text);
}

/// <summary>Converts hex colors separated by commas or spaces ("#F00, #0F0") to an <see cref="LvcColor"/> array.</summary>
public class HexToLvcColorArrayTypeConverter : StringTypeConverter
{
    /// <inheritdoc/>
    protected override object? Parse(string text) => SplitList(text).Select(ParseColor).ToArray();
}

/// <summary>
/// Converts numbers such as "1, 2, 3" to a collection a series takes as its values; "null" leaves a gap.
/// </summary>
public class ValuesTypeConverter : StringTypeConverter
{
    /// <inheritdoc/>
    protected override object? Parse(string text) => new ObservableCollection<object?>(
        SplitList(text).Select(p => p.Equals("null", StringComparison.OrdinalIgnoreCase)
            ? null
            : (object)ParseNumber(p, "values are numbers (or null) separated by commas")));
}

/// <summary>Converts "x, y" to an <see cref="LvcPoint"/>.</summary>
public class PointTypeConverter : StringTypeConverter
{
    /// <inheritdoc/>
    protected override object? Parse(string text)
    {
        var n = ParseNumbers(text, "a point is two numbers, \"x, y\"", 2);
        return new LvcPoint(n[0], n[1]);
    }
}

/// <summary>
/// Converts 1 number (every side), 2 (horizontal, vertical) or 4 (left, top, right, bottom) to a <see cref="Padding"/>.
/// </summary>
public class PaddingTypeConverter : StringTypeConverter
{
    /// <inheritdoc/>
    protected override object? Parse(string text)
    {
        var n = ParseNumbers(text, "a padding is 1, 2 or 4 numbers", 1, 2, 4);
        return n.Length switch
        {
            1 => new Padding(n[0]),
            2 => new Padding(n[0], n[1]),
            _ => new Padding(n[0], n[1], n[2], n[3])
        };
    }
}

/// <summary>Converts comma separated text ("Mon, Tue, Wed") to a string array, each piece trimmed.</summary>
public class StringArrayTypeConverter : StringTypeConverter
{
    /// <inheritdoc/>
    protected override object? Parse(string text) =>
        string.IsNullOrWhiteSpace(text) ? Array.Empty<string>() : text.Split(',').Select(s => s.Trim()).ToArray();
}

/// <summary>Converts numbers separated by commas or spaces ("0, 0.5, 1") to a double array.</summary>
public class StringToDoubleArrayTypeConverter : StringTypeConverter
{
    /// <inheritdoc/>
    protected override object? Parse(string text) =>
        ParseNumbers(text, "expected numbers separated by commas");
}
