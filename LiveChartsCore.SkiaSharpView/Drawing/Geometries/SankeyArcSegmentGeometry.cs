/*
 * Draws a sankey ring segment. Draw stops on a non-positive sweep or outer radius, clamps the
 * inner radius to the range from zero to the outer radius, and draws through ColoredDrawing, so a
 * filling paint takes the segment's Color. BuildPath returns a new path that Draw disposes after
 * drawing. A full turn becomes two circles with even-odd fill so the inner one is a hole.
 * Otherwise the outline runs along the outer arc and back along the inner one, with quadratic
 * curves at the corners.
 */
using System;
using LiveChartsCore.Drawing;
using SkiaSharp;

namespace LiveChartsCore.SkiaSharpView.Drawing.Geometries;

/// <summary>
/// A node of the sankey circular layout: the ring between the inner and outer radius around the
/// centre, from the start angle clockwise over the sweep (degrees, from the positive x axis), with
/// rounded corners.
/// </summary>
public class SankeyArcSegmentGeometry : BaseSankeyArcSegmentGeometry
{
    /// <inheritdoc/>
    public override void Draw(DrawingContext context)
    {
        var sweep = SweepAngle;
        var outer = OuterRadius;
        if (sweep <= 0 || outer <= 0) return;
        var inner = Math.Clamp(InnerRadius, 0, outer);
        ColoredDrawing.Draw(context, Color, (canvas, paint) =>
        {
            using var path = BuildPath(CenterX, CenterY, inner, outer, StartAngle, Math.Min(sweep, 360), CornerRadius);
            canvas.DrawPath(path, paint);
        });
    }

    internal static SKPath BuildPath(float cx, float cy, float inner, float outer, float start, float sweep, float cornerRadius)
    {
        var path = new SKPath();
        var outerRect = new SKRect(cx - outer, cy - outer, cx + outer, cy + outer);
        var innerRect = new SKRect(cx - inner, cy - inner, cx + inner, cy + inner);
        if (sweep >= 360)
        {
            path.FillType = SKPathFillType.EvenOdd;
            path.AddCircle(cx, cy, outer);
            if (inner > 0) path.AddCircle(cx, cy, inner);
            return path;
        }

        SKPoint At(float r, float degrees)
        {
            var a = degrees * Math.PI / 180;
            return new SKPoint(cx + r * (float)Math.Cos(a), cy + r * (float)Math.Sin(a));
        }

        var end = start + sweep;
        var radians = sweep * (float)Math.PI / 180;
        // The corner is limited to half the ring's thickness and to half the arc length on each
        // edge, so the two corners on one arc never overlap: outer 100, inner 60, sweep 10°,
        // corner 30 gives 20, then 8.73, then 5.24.
        var cr = Math.Clamp(cornerRadius, 0, (outer - inner) / 2);
        cr = Math.Min(cr, outer * radians / 2);
        if (inner > 0) cr = Math.Min(cr, inner * radians / 2);

        // Below this size the corners are dropped; with no hole the outline closes through the
        // centre as a pie wedge.
        if (cr <= 0.01f)
        {
            path.ArcTo(outerRect, start, sweep, true);
            if (inner > 0) path.ArcTo(innerRect, end, -sweep, false);
            else path.LineTo(cx, cy);
            path.Close();
            return path;
        }

        // dOuter is the angle in degrees whose arc at the outer radius is cr long; cr 5 and outer
        // 100 give about 2.86°.
        var dOuter = cr / outer * 180 / (float)Math.PI;
        path.MoveTo(At(outer - cr, start));
        // The control point sits at the sharp corner, so the curve bends from the radial edge onto
        // the arc.
        path.QuadTo(At(outer, start), At(outer, start + dOuter));
        path.ArcTo(outerRect, start + dOuter, sweep - 2 * dOuter, false);
        path.QuadTo(At(outer, end), At(outer - cr, end));
        if (inner > 0)
        {
            var dInner = cr / inner * 180 / (float)Math.PI;
            path.LineTo(At(inner + cr, end));
            path.QuadTo(At(inner, end), At(inner, end - dInner));
            // The negative sweep runs the inner arc back toward the start angle, so the outline
            // closes.
            path.ArcTo(innerRect, end - dInner, -(sweep - 2 * dInner), false);
            path.QuadTo(At(inner, start), At(inner + cr, start));
        }
        else
        {
            path.LineTo(cx, cy);
        }
        path.Close();
        return path;
    }
}
