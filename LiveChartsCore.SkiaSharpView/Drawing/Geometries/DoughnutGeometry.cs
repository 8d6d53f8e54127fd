using System;
using LiveChartsCore.Drawing;
using SkiaSharp;

namespace LiveChartsCore.SkiaSharpView.Drawing.Geometries;

/// <summary>
/// Draws a ring sector: the outer radius is half of <see cref="BoundedDrawnGeometry.Width"/>, the
/// hole is <see cref="BaseDoughnutGeometry.InnerRadius"/>, the whole sector moved out along its middle
/// angle by <see cref="BaseDoughnutGeometry.PushOut"/>. With a <see cref="BaseDoughnutGeometry.CornerRadius"/>
/// the corners are rounded inside the sector; with <see cref="BaseDoughnutGeometry.InvertedCornerRadius"/>
/// they curve the other way, the sector flaring out past its edges at each corner.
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

    // The outline of the sector, in pixels; null when it spans nothing.
    private SKPath? BuildPath()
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

        var corner = Math.Min(CornerRadius, (outer - inner) / 2f);
        if (!InvertedCornerRadius)
        {
            // the corners fit inside the sector: no more than the angle leaves room for
            var sin = sweep >= 180 ? 1f : MathF.Sin(sweep / 2f * MathF.PI / 180f);
            corner = Math.Min(corner, outer * sin / (1 + sin));
            if (inner > 0 && sin < 1) corner = Math.Min(corner, inner * sin / (1 - sin));
        }
        if (corner < 0.01f)
        {
            path.ArcTo(outerRect, start, sweep, true);
            if (inner > 0) path.ArcTo(innerRect, start + sweep, -sweep, false);
            else path.LineTo(cx, cy);
            path.Close();
            return path;
        }

        // Each corner is a circle of the corner radius tangent to the radial edge and to the arc:
        // inside the sector (rounded corners), or outside it (inverted: the slice flares out).
        var side = InvertedCornerRadius ? -1f : 1f;
        var turn = InvertedCornerRadius ? SKPathDirection.CounterClockwise : SKPathDirection.Clockwise;
        var end = start + sweep;
        var outerShift = MathF.Asin(corner / (outer - corner)) * 180f / MathF.PI * side;
        var outerEdge = MathF.Sqrt((outer - corner) * (outer - corner) - corner * corner);
        SKPoint At(float degrees, float distance) =>
            new(cx + MathF.Cos(degrees * MathF.PI / 180f) * distance, cy + MathF.Sin(degrees * MathF.PI / 180f) * distance);
        SKPathArcSize Size(float degrees) => degrees > 180 ? SKPathArcSize.Large : SKPathArcSize.Small;

        path.MoveTo(At(start, outerEdge));
        path.ArcTo(new SKPoint(corner, corner), 0, SKPathArcSize.Small, turn, At(start + outerShift, outer));
        path.ArcTo(new SKPoint(outer, outer), 0, Size(sweep - 2 * outerShift), SKPathDirection.Clockwise, At(end - outerShift, outer));
        path.ArcTo(new SKPoint(corner, corner), 0, SKPathArcSize.Small, turn, At(end, outerEdge));
        if (inner > 0)
        {
            var innerShift = MathF.Asin(corner / (inner + corner)) * 180f / MathF.PI * side;
            var innerEdge = MathF.Sqrt((inner + corner) * (inner + corner) - corner * corner);
            path.LineTo(At(end, innerEdge));
            path.ArcTo(new SKPoint(corner, corner), 0, SKPathArcSize.Small, turn, At(end - innerShift, inner));
            path.ArcTo(new SKPoint(inner, inner), 0, Size(sweep - 2 * innerShift), SKPathDirection.CounterClockwise, At(start + innerShift, inner));
            path.ArcTo(new SKPoint(corner, corner), 0, SKPathArcSize.Small, turn, At(start, innerEdge));
        }
        else
        {
            path.LineTo(cx, cy);
        }
        path.Close();
        return path;
    }
}
