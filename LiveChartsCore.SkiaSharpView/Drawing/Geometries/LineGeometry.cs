using LiveChartsCore.Drawing;

namespace LiveChartsCore.SkiaSharpView.Drawing.Geometries;

/// <summary>
/// A straight line from (X, Y) to (X1, Y1).
/// </summary>
public class LineGeometry : BaseLineGeometry
{
    /// <inheritdoc/>
    public override void Draw(DrawingContext context)
    {
        var ctx = (SkiaSharpDrawingContext)context;
        if (ctx.ActiveSkiaPaint is not { } paint) return;
        ctx.Canvas.DrawLine(X, Y, X1, Y1, paint);
    }
}
