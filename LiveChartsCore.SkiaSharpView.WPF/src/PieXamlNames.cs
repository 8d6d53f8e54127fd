using LiveChartsCore.SkiaSharpView.Drawing.Geometries;

namespace LiveChartsCore.SkiaSharpView.WPF;

/// <summary>A gauge declared in XAML: a pie series over one value, drawn as a doughnut slice with a text label.</summary>
public class XamlGaugeSeries : XamlGaugeSeries<DoughnutGeometry, LabelGeometry> { }
