// A stand-in for the SkiaSharp WPF view package, which the registry does not serve.
using System.Windows.Media;

namespace SkiaSharp.Views.Desktop.Common;

/// <summary>Conversions between SkiaSharp and WPF colour values.</summary>
public static class Extensions
{
    /// <summary>Converts a SkiaSharp colour to a WPF colour.</summary>
    public static Color ToColor(this SKColor color) => Color.FromArgb(color.Alpha, color.Red, color.Green, color.Blue);
}
