using LiveChartsCore.SkiaSharpView.Drawing.Geometries;

namespace LiveChartsCore.SkiaSharpView.Avalonia;

/// <summary>A pie series declared in markup: slices drawn as doughnut sectors, labels as text.</summary>
public class XamlPieSeries : XamlPieSeries<object, DoughnutGeometry, LabelGeometry> { }
