using LiveChartsCore.Drawing;
using LiveChartsCore.SkiaSharpView.Drawing;
using SkiaSharp;

namespace LiveChartsCore.SkiaSharpView.Painting;

/// <summary>
/// A paint of one color: it fills and/or strokes its elements, and writes text with its typeface.
/// </summary>
public class SolidColorPaint : LiveChartsCore.Painting.Paint
{
    private SKPaint? _skiaPaint;
    private SKCanvas? _clippedCanvas;
    private int _saveCount;
    private SKTypeface? _familyTypeface;
    private string? _familyTypefaceName;

    /// <summary>Initializes a black filling paint.</summary>
    public SolidColorPaint() : this(SKColors.Black) { }

    /// <summary>Initializes a filling paint of the color.</summary>
    public SolidColorPaint(SKColor color)
    {
        Color = color;
        IsFill = true;
    }

    /// <summary>Initializes a stroking paint of the color and thickness.</summary>
    public SolidColorPaint(SKColor color, float strokeThickness)
    {
        Color = color;
        StrokeThickness = strokeThickness;
        IsStroke = true;
    }

    /// <summary>Gets or sets the color.</summary>
    public SKColor Color { get; set; }

    /// <summary>Gets or sets the typeface text is written with; it wins over <see cref="FontFamily"/>.</summary>
    public SKTypeface? SKTypeface { get; set; }

    /// <summary>Gets or sets the name of the font family text is written with; null uses the default font.</summary>
    public string? FontFamily { get; set; }

    /// <summary>Gets the typeface text is written with: <see cref="SKTypeface"/>, else the <see cref="FontFamily"/>'s, else null (the default).</summary>
    public SKTypeface? GetTypeface()
    {
        if (SKTypeface is not null) return SKTypeface;
        if (FontFamily is null) return null;
        if (_familyTypeface is null || _familyTypefaceName != FontFamily)
        {
            _familyTypeface = SKTypeface.FromFamilyName(FontFamily);
            _familyTypefaceName = FontFamily;
        }
        return _familyTypeface;
    }

    /// <inheritdoc/>
    public override void InitializeTask(DrawingContext context)
    {
        var skia = (SkiaSharpDrawingContext)context;
        _skiaPaint?.Dispose();
        _skiaPaint = new SKPaint
        {
            Color = Color,
            IsAntialias = IsAntialias,
            StrokeWidth = StrokeThickness,
            Style = IsStroke && IsFill ? SKPaintStyle.StrokeAndFill : IsStroke ? SKPaintStyle.Stroke : SKPaintStyle.Fill,
            Typeface = GetTypeface()
        };
        skia.ActiveSkiaPaint = _skiaPaint;

        if (!ClipRectangle.IsEmpty)
        {
            _clippedCanvas = skia.Canvas;
            _saveCount = skia.Canvas.Save();
            skia.Canvas.ClipRect(ClipRectangle.AsSKRect());
        }
    }

    /// <summary>Releases the SkiaSharp paint and the clip <see cref="InitializeTask"/> made.</summary>
    public override void Dispose()
    {
        _clippedCanvas?.RestoreToCount(_saveCount);
        _clippedCanvas = null;
        _skiaPaint?.Dispose();
        _skiaPaint = null;
    }

    /// <inheritdoc/>
    public override LiveChartsCore.Painting.Paint CloneTask() => new SolidColorPaint(Color)
    {
        StrokeThickness = StrokeThickness,
        IsStroke = IsStroke,
        IsFill = IsFill,
        IsAntialias = IsAntialias,
        ZIndex = ZIndex,
        SKTypeface = SKTypeface,
        FontFamily = FontFamily
    };
}
