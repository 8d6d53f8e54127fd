using LiveChartsCore.SkiaSharpView.Drawing.Geometries;

namespace LiveChartsCore.SkiaSharpView.WPF;

/// <summary>A stacked area series declared in XAML: points drawn as circles, labels as text.</summary>
public class XamlStackedAreaSeries : XamlStackedAreaSeries<object, CircleGeometry, LabelGeometry> { }

/// <summary>A stacked step area series declared in XAML: points drawn as circles, labels as text.</summary>
public class XamlStackedStepAreaSeries : XamlStackedStepAreaSeries<object, CircleGeometry, LabelGeometry> { }

/// <summary>A box series declared in XAML: each point drawn as a box with whiskers, labels as text.</summary>
public class XamlBoxSeries : XamlBoxSeries<object, BoxGeometry, LabelGeometry> { }

/// <summary>A heat series declared in XAML: each point drawn as a rectangle coloured by its weight, labels as text.</summary>
public class XamlHeatSeries : XamlHeatSeries<object, ColoredRectangleGeometry, LabelGeometry> { }
