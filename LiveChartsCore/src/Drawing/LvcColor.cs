using System;

namespace LiveChartsCore.Drawing;

/// <summary>
/// A color with red, green, blue and alpha channels, plus an empty value that means "no color".
/// </summary>
public readonly struct LvcColor : IEquatable<LvcColor>
{
    private readonly bool _isEmpty;

    /// <summary>
    /// Initializes a new color from its channels.
    /// </summary>
    public LvcColor(byte red, byte green, byte blue, byte alpha = 255)
    {
        R = red;
        G = green;
        B = blue;
        A = alpha;
        _isEmpty = false;
    }

    private LvcColor(bool isEmpty)
    {
        R = G = B = 255;
        A = 0;
        _isEmpty = isEmpty;
    }

    /// <summary>
    /// The color that stands for "not set"; it draws as transparent.
    /// </summary>
    public static LvcColor Empty { get; } = new(true);

    /// <summary>Gets the red channel.</summary>
    public byte R { get; }

    /// <summary>Gets the green channel.</summary>
    public byte G { get; }

    /// <summary>Gets the blue channel.</summary>
    public byte B { get; }

    /// <summary>Gets the alpha channel.</summary>
    public byte A { get; }

    /// <summary>Gets whether this is <see cref="Empty"/>.</summary>
    public bool IsEmpty => _isEmpty;

    /// <summary>Creates a color from its alpha, red, green and blue channels.</summary>
    public static LvcColor FromArgb(byte alpha, byte red, byte green, byte blue) => new(red, green, blue, alpha);

    /// <summary>Creates an opaque color from its red, green and blue channels.</summary>
    public static LvcColor FromRGB(byte red, byte green, byte blue) => new(red, green, blue);

    /// <summary>Returns the same color with another alpha.</summary>
    public static LvcColor FromArgb(byte alpha, LvcColor color) => new(color.R, color.G, color.B, alpha);

    /// <summary>Parses #RGB, #RRGGBB or #AARRGGBB (the # is optional); returns false on bad input.</summary>
    public static bool TryParse(string? hex, out LvcColor color)
    {
        color = Empty;
        if (hex is null) return false;
        var s = hex.Trim().TrimStart('#');
        if (s.Length == 3) s = $"{s[0]}{s[0]}{s[1]}{s[1]}{s[2]}{s[2]}";
        if (s.Length == 6) s = "ff" + s;
        if (s.Length != 8 || !uint.TryParse(s, System.Globalization.NumberStyles.HexNumber, null, out var v)) return false;
        color = new LvcColor((byte)(v >> 16), (byte)(v >> 8), (byte)v, (byte)(v >> 24));
        return true;
    }

    /// <inheritdoc/>
    public bool Equals(LvcColor other) =>
        _isEmpty == other._isEmpty && R == other.R && G == other.G && B == other.B && A == other.A;

    /// <inheritdoc/>
    public override bool Equals(object? obj) => obj is LvcColor c && Equals(c);

    /// <inheritdoc/>
    public override int GetHashCode() => HashCode.Combine(R, G, B, A, _isEmpty);

    /// <summary>Compares two colors.</summary>
    public static bool operator ==(LvcColor left, LvcColor right) => left.Equals(right);

    /// <summary>Compares two colors.</summary>
    public static bool operator !=(LvcColor left, LvcColor right) => !left.Equals(right);

    /// <inheritdoc/>
    public override string ToString() => _isEmpty ? "Empty" : $"#{A:X2}{R:X2}{G:X2}{B:X2}";
}
