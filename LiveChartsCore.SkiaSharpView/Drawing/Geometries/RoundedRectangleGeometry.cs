using System.Collections.Generic;
using LiveChartsCore.Drawing;
using LiveChartsCore.Generators;
using LiveChartsCore.Motion;
using SkiaSharp;

namespace LiveChartsCore.SkiaSharpView.Drawing.Geometries;

/// <summary>
/// A rectangle in its X, Y, Width, Height box with animated rounded corners.
/// </summary>
public class RoundedRectangleGeometry : BoundedDrawnGeometry
{
    private readonly PointMotionProperty _borderRadiusMotionProperty = new(new LvcPoint(0, 0));

    /// <summary>Gets or sets the corner radius: X horizontally, Y vertically.</summary>
    [MotionProperty]
    public LvcPoint BorderRadius { get => _borderRadiusMotionProperty.GetMovement(this); set => _borderRadiusMotionProperty.SetMovement(value, this); }

    /// <summary>The definitions of the rectangle's properties, inherited ones included.</summary>
    public static new Dictionary<string, PropertyDefinition> PropertyDefinitions { get; } = Merge(new()
    {
        { nameof(BorderRadius), new(nameof(BorderRadius), typeof(LvcPoint), g => ((RoundedRectangleGeometry)g).BorderRadius, (g, v) => ((RoundedRectangleGeometry)g).BorderRadius = v is LvcPoint p ? p : new LvcPoint(0, 0), g => ((RoundedRectangleGeometry)g)._borderRadiusMotionProperty) },
    }, BoundedDrawnGeometry.PropertyDefinitions);

    /// <inheritdoc/>
    protected override Dictionary<string, PropertyDefinition> GetPropertyDefinitions() => PropertyDefinitions;

    /// <inheritdoc/>
    public override void Draw(DrawingContext context)
    {
        var ctx = (SkiaSharpDrawingContext)context;
        if (ctx.ActiveSkiaPaint is not { } paint) return;
        var r = BorderRadius;
        var rect = new SKRect(X, Y, X + Width, Y + Height).Standardized;
        if (r.X == 0 && r.Y == 0) ctx.Canvas.DrawRect(rect, paint);
        else ctx.Canvas.DrawRoundRect(rect, r.X, r.Y, paint);
    }
}
