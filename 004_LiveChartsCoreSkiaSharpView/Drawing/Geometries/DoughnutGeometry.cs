using System;
using LiveChartsCore.Drawing;
using SkiaSharp;

namespace LiveChartsCore.SkiaSharpView.Drawing.Geometries;

/// <summary>
/// Draws a ring sector: the outer radius is half of <see cref="BoundedDrawnGeometry.Width"/>, the
/// hole is <see cref="BaseDoughnutGeometry.InnerRadius"/>, the whole sector moved out along its middle
/// angle by <see cref="BaseDoughnutGeometry.PushOut"/>. With a <see cref="BaseDoughnutGeometry.CornerRadius"/>
/// the corners are rounded; with <see cref="BaseDoughnutGeometry.InvertedCornerRadius"/> the end of the
/// sector gets a round cap that bulges outwards instead.
/// </summary>
public class DoughnutGeometry : BaseDoughnutGeometry
{
    /// <inheritdoc/>
    public override void Draw(DrawingContext context)
    {
        var ctx = (SkiaSharpDrawingContext)context;
        if (ctx.ActiveSkiaPaint is not { } paint) return;
        using var path = BuildPath();
        if (path is not null) ctx.Canvas.DrawPath(path, paint);
    }

    /// <summary>Builds the outline of the sector, in pixels; null when it spans nothing.</summary>
    public SKPath? BuildPath()
    {
        var sweep = Math.Min(SweepAngle, 360f);
        var outer = Math.Min(Math.Abs(Width), Math.Abs(Height)) / 2f;
        var inner = Math.Clamp(InnerRadius, 0f, outer);
        if (sweep <= 0 || outer <= 0) return null;

        var start = StartAngle;
        var middle = (start + sweep / 2f) * MathF.PI / 180f;
        var pushOut = PushOut;
        var cx = CenterX + MathF.Cos(middle) * pushOut;
        var cy = CenterY + MathF.Sin(middle) * pushOut;
        var outerRect = new SKRect(cx - outer, cy - outer, cx + outer, cy + outer);
        var innerRect = new SKRect(cx - inner, cy - inner, cx + inner, cy + inner);

        var path = new SKPath();
        if (sweep >= 360f)
        {
            path.FillType = SKPathFillType.EvenOdd;
            path.AddOval(outerRect);
            if (inner > 0) path.AddOval(innerRect);
            return path;
        }

        path.ArcTo(outerRect, start, sweep, true);
        if (inner > 0) path.ArcTo(innerRect, start + sweep, -sweep, false);
        else path.LineTo(cx, cy);
        path.Close();

        var corner = Math.Min(CornerRadius, (outer - inner) / 2f);
        if (corner <= 0) return path;

        if (InvertedCornerRadius)
        {
            var end = (start + sweep) * MathF.PI / 180f;
            var mid = (outer + inner) / 2f;
            path.AddCircle(cx + MathF.Cos(end) * mid, cy + MathF.Sin(end) * mid, corner);
            return path;
        }

        var rounded = new SKPath();
        using var effect = SKPathEffect.CreateCorner(corner);
        using var rounding = new SKPaint { PathEffect = effect, Style = SKPaintStyle.Fill };
        if (!rounding.GetFillPath(path, rounded))
        {
            rounded.Dispose();
            return path;
        }
        path.Dispose();
        return rounded;
    }
}
