using LiveChartsCore.Drawing;

namespace LiveChartsCore.SkiaSharpView.Drawing.Geometries;

/// <summary>
/// A path of cubic bezier segments, started at the first segment's end; when closed to the pivot,
/// it runs down (or across, for a horizontal pivot) to <see cref="BaseVectorGeometry.Pivot"/> at
/// both ends, so its fill is the area between the curve and the pivot.
/// </summary>
public class CubicBezierAreaGeometry : BaseVectorGeometry
{
    /// <inheritdoc/>
    public override void Draw(DrawingContext context) =>
        VectorPathDrawing.Draw(this, context, static (path, s) => path.CubicTo(s.Xi, s.Yi, s.Xm, s.Ym, s.Xj, s.Yj));
}
