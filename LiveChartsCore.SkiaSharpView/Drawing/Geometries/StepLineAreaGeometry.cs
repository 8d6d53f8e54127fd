using LiveChartsCore.Drawing;

namespace LiveChartsCore.SkiaSharpView.Drawing.Geometries;

/// <summary>
/// A path of step segments, started at the first segment's end: each later segment runs straight
/// to its corner (Xi, Yi), then to its end (Xj, Yj). When closed to the pivot it runs down (or
/// across) to <see cref="BaseVectorGeometry.Pivot"/> at both ends, so its fill is the area under the steps.
/// </summary>
public class StepLineAreaGeometry : BaseVectorGeometry
{
    /// <inheritdoc/>
    public override void Draw(DrawingContext context) =>
        VectorPathDrawing.Draw(this, context, static (path, s) =>
        {
            path.LineTo(s.Xi, s.Yi);
            path.LineTo(s.Xj, s.Yj);
        });
}
