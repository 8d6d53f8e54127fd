using System;
using LiveChartsCore.Drawing;
using LiveChartsCore.Measure;

namespace LiveChartsCore.Kernel;

/// <summary>
/// The area of a point where the pointer finds it.
/// </summary>
public abstract class HoverArea
{
    /// <summary>Whether the pointer is over the area, compared as the strategy says.</summary>
    public abstract bool IsPointerOver(LvcPoint pointer, FindingStrategy strategy);

    /// <summary>How far the pointer is from the area's centre, measured as the strategy says.</summary>
    public abstract double DistanceTo(LvcPoint pointer, FindingStrategy strategy);

    /// <summary>Gets the point a tooltip for the area points at.</summary>
    public abstract LvcPoint TooltipLocation { get; }
}

/// <summary>
/// A rectangular hover area.
/// </summary>
public class RectangleHoverArea : HoverArea
{
    /// <summary>Initializes an empty area.</summary>
    public RectangleHoverArea() { }

    /// <summary>Initializes an area.</summary>
    public RectangleHoverArea(float x, float y, float width, float height) => SetDimensions(x, y, width, height);

    /// <summary>Gets the left edge.</summary>
    public float X { get; private set; }

    /// <summary>Gets the top edge.</summary>
    public float Y { get; private set; }

    /// <summary>Gets the width.</summary>
    public float Width { get; private set; }

    /// <summary>Gets the height.</summary>
    public float Height { get; private set; }

    /// <summary>Sets the area; a negative size is turned around.</summary>
    public RectangleHoverArea SetDimensions(float x, float y, float width, float height)
    {
        if (width < 0) { x += width; width = -width; }
        if (height < 0) { y += height; height = -height; }
        X = x; Y = y; Width = width; Height = height;
        return this;
    }

    /// <inheritdoc/>
    public override LvcPoint TooltipLocation => new(X + Width / 2, Y);

    /// <inheritdoc/>
    public override bool IsPointerOver(LvcPoint pointer, FindingStrategy strategy)
    {
        var inX = pointer.X >= X && pointer.X <= X + Width;
        var inY = pointer.Y >= Y && pointer.Y <= Y + Height;
        return strategy switch
        {
            FindingStrategy.CompareOnlyX or FindingStrategy.CompareOnlyXTakeClosest => inX,
            FindingStrategy.CompareOnlyY or FindingStrategy.CompareOnlyYTakeClosest => inY,
            _ => inX && inY
        };
    }

    /// <inheritdoc/>
    public override double DistanceTo(LvcPoint pointer, FindingStrategy strategy)
    {
        var dx = pointer.X - (X + Width / 2);
        var dy = pointer.Y - (Y + Height / 2);
        return strategy switch
        {
            FindingStrategy.CompareOnlyX or FindingStrategy.CompareOnlyXTakeClosest => Math.Abs(dx),
            FindingStrategy.CompareOnlyY or FindingStrategy.CompareOnlyYTakeClosest => Math.Abs(dy),
            _ => Math.Sqrt(dx * dx + dy * dy)
        };
    }
}

/// <summary>
/// A ring segment hover area (a pie slice): angles in degrees, clockwise from the positive X axis.
/// </summary>
public class SemicircleHoverArea : HoverArea
{
    /// <summary>Gets the centre x.</summary>
    public float CenterX { get; private set; }

    /// <summary>Gets the centre y.</summary>
    public float CenterY { get; private set; }

    /// <summary>Gets the start angle.</summary>
    public float StartAngle { get; private set; }

    /// <summary>Gets the end angle.</summary>
    public float EndAngle { get; private set; }

    /// <summary>Gets the inner radius.</summary>
    public float InnerRadius { get; private set; }

    /// <summary>Gets the outer radius.</summary>
    public float Radius { get; private set; }

    /// <summary>Sets the area.</summary>
    public SemicircleHoverArea SetDimensions(float centerX, float centerY, float startAngle, float endAngle, float innerRadius, float radius)
    {
        CenterX = centerX; CenterY = centerY; StartAngle = startAngle; EndAngle = endAngle;
        InnerRadius = innerRadius; Radius = radius;
        return this;
    }

    /// <inheritdoc/>
    public override LvcPoint TooltipLocation
    {
        get
        {
            var a = (StartAngle + EndAngle) / 2 * Math.PI / 180;
            var r = (InnerRadius + Radius) / 2;
            return new LvcPoint(CenterX + (float)(Math.Cos(a) * r), CenterY + (float)(Math.Sin(a) * r));
        }
    }

    /// <inheritdoc/>
    public override bool IsPointerOver(LvcPoint pointer, FindingStrategy strategy)
    {
        var dx = pointer.X - CenterX;
        var dy = pointer.Y - CenterY;
        var r = Math.Sqrt(dx * dx + dy * dy);
        if (r < InnerRadius || r > Radius) return false;
        var sweep = EndAngle - StartAngle;
        if (sweep >= 360) return true;
        var angle = Math.Atan2(dy, dx) * 180 / Math.PI;
        var rel = ((angle - StartAngle) % 360 + 360) % 360;
        return rel <= sweep;
    }

    /// <inheritdoc/>
    public override double DistanceTo(LvcPoint pointer, FindingStrategy strategy)
    {
        var c = TooltipLocation;
        var dx = pointer.X - c.X;
        var dy = pointer.Y - c.Y;
        return Math.Sqrt(dx * dx + dy * dy);
    }
}
