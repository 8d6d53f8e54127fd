using LiveChartsCore.SkiaSharpView.Drawing.Geometries;

namespace LiveChartsCore.SkiaSharpView;

/// <summary>
/// An axis of a polar chart drawn with SkiaSharp: text labels, straight radial separators and
/// concentric separators drawn as cubic bezier arcs.
/// </summary>
public class PolarAxis : CorePolarAxis<LabelGeometry, LineGeometry, CubicBezierAreaGeometry>
{
}
