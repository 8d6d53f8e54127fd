using LiveChartsCore.SkiaSharpView.Drawing.Geometries;

namespace LiveChartsCore.SkiaSharpView.WPF;

/// <summary>A polar line series declared in XAML: points drawn as circles, labels as text.</summary>
public class XamlPolarLineSeries : XamlPolarLineSeries<object, CircleGeometry, LabelGeometry> { }
