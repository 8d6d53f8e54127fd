using System;
using System.ComponentModel;
using System.Globalization;

namespace LiveChartsCore.SkiaSharpView.TypeConverters;

/// <summary>
/// The base of the converters that read a value from a string: anything else is not supported.
/// </summary>
public abstract class StringTypeConverter : TypeConverter
{
    private static readonly char[] s_separators = [',', ' ', '\t', '\r', '\n', ';'];

    /// <inheritdoc/>
    public override bool CanConvertFrom(ITypeDescriptorContext? context, Type sourceType) =>
        sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

    /// <inheritdoc/>
    /// <exception cref="FormatException">The string is not in the expected format.</exception>
    /// <exception cref="NotSupportedException">The value is not a string.</exception>
    public override object? ConvertFrom(ITypeDescriptorContext? context, CultureInfo? culture, object value) =>
        value is string s ? Parse(s) : base.ConvertFrom(context, culture, value);

    /// <summary>Reads the value from the string; throws a <see cref="FormatException"/> on bad input.</summary>
    protected abstract object? Parse(string text);

    /// <summary>Splits the string at commas, semicolons and white space, dropping empty pieces.</summary>
    protected static string[] SplitList(string text) => text.Split(s_separators, StringSplitOptions.RemoveEmptyEntries);

    /// <summary>Reads a number written in the invariant culture.</summary>
    /// <exception cref="FormatException">The piece is not a number.</exception>
    protected static double ParseNumber(string piece, string what) =>
        double.TryParse(piece, NumberStyles.Float, CultureInfo.InvariantCulture, out var d)
            ? d
            : throw new FormatException($"'{piece}' is not a number; {what}.");

    /// <summary>Reads the numbers of a list, checking their count is one of the allowed ones.</summary>
    /// <exception cref="FormatException">A piece is not a number or the count is not allowed.</exception>
    protected static double[] ParseNumbers(string text, string what, params int[] allowedCounts)
    {
        var pieces = SplitList(text);
        if (allowedCounts.Length > 0 && Array.IndexOf(allowedCounts, pieces.Length) < 0)
            throw new FormatException($"'{text}' has {pieces.Length} numbers; {what}.");
        var numbers = new double[pieces.Length];
        for (var i = 0; i < pieces.Length; i++) numbers[i] = ParseNumber(pieces[i], what);
        return numbers;
    }

    /// <summary>Reads a hex color (#RGB, #RRGGBB or #AARRGGBB).</summary>
    /// <exception cref="FormatException">The piece is not a hex color.</exception>
    protected static LiveChartsCore.Drawing.LvcColor ParseColor(string piece) =>
        LiveChartsCore.Drawing.LvcColor.TryParse(piece, out var color)
            ? color
            : throw new FormatException($"'{piece}' is not a hex color; expected #RGB, #RRGGBB or #AARRGGBB.");
}
