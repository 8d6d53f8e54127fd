/*
 * Checks the TypeConverters that turn strings into hex colours, paints, number lists, points,
 * paddings and string arrays. From runs a fresh converter on a string, and Bad expects a
 * FormatException whose message quotes the offending text. Each test pairs accepted forms with
 * rejected ones.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using LiveChartsCore.Drawing;
using LiveChartsCore.SkiaSharpView.Painting;
using LiveChartsCore.SkiaSharpView.TypeConverters;
using SkiaSharp;
using Xunit;

namespace LiveChartsCore.Tests.SkiaSharp;

public class TypeConverterTests
{
    private static object? From<T>(string text) where T : TypeConverter, new() => new T().ConvertFrom(text);

    // bad input throws a FormatException that names the culprit
    private static void Bad<T>(string text, string culprit) where T : TypeConverter, new() =>
        Assert.Contains($"'{culprit}'", Assert.Throws<FormatException>(() => From<T>(text)).Message);

    [Theory]
    [InlineData("#FF5722", 255, 87, 34, 255)]
    [InlineData("80ff0000", 255, 0, 0, 128)]
    [InlineData("#0F0", 0, 255, 0, 255)]
    public void HexConvertsToColorAndPaint(string hex, byte r, byte g, byte b, byte a)
    {
        Assert.Equal(new LvcColor(r, g, b, a), From<HexToLvcColorTypeConverter>(hex));
        var paint = Assert.IsType<SolidColorPaint>(From<HexToPaintTypeConverter>(hex));
        Assert.Equal(new SKColor(r, g, b, a), paint.Color);
        // A colour array takes comma-separated colours, and #0000FF gives opaque blue.
        Assert.Equal(new[] { new LvcColor(r, g, b, a), new LvcColor(0, 0, 255) },
            (LvcColor[])From<HexToLvcColorArrayTypeConverter>($"{hex}, #0000FF")!);
        // Five digits match none of the accepted lengths.
        Bad<HexToLvcColorTypeConverter>("#12345", "#12345");
        Bad<HexToPaintTypeConverter>("red", "red");
        // A space also separates items, so only "nope" is named in the error.
        Bad<HexToLvcColorArrayTypeConverter>("#F00 nope", "nope");
    }

    [Fact]
    public void NumberListsConvert()
    {
        // Commas and spaces both separate items, and null stands for a missing value.
        var values = Assert.IsAssignableFrom<IEnumerable>(From<ValuesTypeConverter>("1, 2.5 null,-3"));
        Assert.Equal(new object?[] { 1d, 2.5d, null, -3d }, values.Cast<object?>());
        Assert.Equal(new[] { 0d, 0.5, 1d }, From<StringToDoubleArrayTypeConverter>("0 0.5, 1"));
        Bad<ValuesTypeConverter>("1, two", "two");
        Bad<StringToDoubleArrayTypeConverter>("1,2,x", "x");
    }

    [Fact]
    public void PointAndPaddingTakeTheirCountsOfNumbers()
    {
        // Spaces around the numbers are ignored.
        Assert.Equal(new LvcPoint(1.5f, -2f), From<PointTypeConverter>(" 1.5, -2 "));
        Assert.Equal(new Padding(3), From<PaddingTypeConverter>("3"));
        // One number fills all four sides; two numbers repeat as (1, 2, 1, 2).
        Assert.Equal(new Padding(1, 2, 1, 2), From<PaddingTypeConverter>("1,2"));
        Assert.Equal(new Padding(1, 2, 3, 4), From<PaddingTypeConverter>("1 2 3 4"));
        Bad<PointTypeConverter>("1", "1");
        Bad<PointTypeConverter>("1, y", "y");
        // Three numbers is not an accepted count, so the whole text is named in the error.
        Bad<PaddingTypeConverter>("1, 2, 3", "1, 2, 3");
    }

    [Fact]
    public void StringsSplitAtCommasAndNonStringsAreNotSupported()
    {
        // Items are trimmed but inner spaces are kept, and the trailing comma yields an empty last
        // item.
        Assert.Equal(new[] { "Mon", "Tue day", "" }, From<StringArrayTypeConverter>(" Mon,Tue day ,"));
        var converter = new PointTypeConverter();
        Assert.True(converter.CanConvertFrom(typeof(string)));
        Assert.False(converter.CanConvertFrom(typeof(int)));
        // Only strings convert; an int throws NotSupportedException.
        Assert.Throws<NotSupportedException>(() => converter.ConvertFrom(42));
    }
}
