using LiveChartsCore.SkiaSharpView.Drawing.Geometries;

namespace LiveChartsCore.SkiaSharpView;

/// <summary>
/// A cartesian axis drawn with SkiaSharp: labels and name as <see cref="LabelGeometry"/>,
/// separators and ticks as <see cref="LineGeometry"/>.
/// </summary>
public class Axis : CoreAxis<LabelGeometry, LineGeometry>
{
}
