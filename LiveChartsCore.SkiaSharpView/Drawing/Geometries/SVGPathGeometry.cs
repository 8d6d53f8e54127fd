using LiveChartsCore.Drawing;
using SkiaSharp;

namespace LiveChartsCore.SkiaSharpView.Drawing.Geometries;

/// <summary>
/// An SVG path (a series' <c>GeometrySvg</c>) scaled to fill its X, Y, Width, Height box.
/// </summary>
public class SVGPathGeometry : BoundedDrawnGeometry
{
    private string? _svgPath;
    private SKPath? _path;

    /// <summary>Initializes a geometry with no path; it draws nothing until <see cref="SVGPath"/> is set.</summary>
    public SVGPathGeometry() { }

    /// <summary>Initializes a geometry that draws the SVG path data.</summary>
    public SVGPathGeometry(string svgPath) => SVGPath = svgPath;

    /// <summary>Gets or sets the SVG path data (e.g. "M0 0 L10 0 L5 10 Z"); null draws nothing.</summary>
    /// <exception cref="System.FormatException">The path data is not valid SVG path data.</exception>
    public string? SVGPath
    {
        get => _svgPath;
        set
        {
            if (value == _svgPath) return;
            var parsed = string.IsNullOrWhiteSpace(value) ? null
                : SKPath.ParseSvgPathData(value) ?? throw new System.FormatException($"'{value}' is not valid SVG path data.");
            _path?.Dispose();
            _path = parsed;
            _svgPath = value;
            IsValid = false;
        }
    }

    /// <inheritdoc/>
    public override void Draw(DrawingContext context)
    {
        var ctx = (SkiaSharpDrawingContext)context;
        if (ctx.ActiveSkiaPaint is not { } paint || _path is null) return;
        var w = Width;
        var h = Height;
        var bounds = _path.Bounds;
        var sx = bounds.Width > 0 ? w / bounds.Width : 1f;
        var sy = bounds.Height > 0 ? h / bounds.Height : 1f;

        // the path is transformed, not the canvas, so the stroke keeps its thickness
        var matrix = SKMatrix.CreateTranslation(-bounds.Left, -bounds.Top)
            .PostConcat(SKMatrix.CreateScale(sx, sy))
            .PostConcat(SKMatrix.CreateTranslation(X, Y));
        using var path = new SKPath();
        _path.Transform(matrix, path);
        ctx.Canvas.DrawPath(path, paint);
    }
}
