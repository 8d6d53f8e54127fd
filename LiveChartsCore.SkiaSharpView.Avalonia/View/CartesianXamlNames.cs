using LiveChartsCore.SkiaSharpView.Drawing.Geometries;

namespace LiveChartsCore.SkiaSharpView.Avalonia;

/// <summary>A step line series declared in markup: points drawn as circles, labels as text.</summary>
public class XamlStepLineSeries : XamlStepLineSeries<object, CircleGeometry, LabelGeometry> { }

/// <summary>A scatter series declared in markup: points drawn as circles, labels as text.</summary>
public class XamlScatterSeries : XamlScatterSeries<object, CircleGeometry, LabelGeometry> { }

/// <summary>A row series declared in markup: rows drawn as rounded rectangles, labels as text.</summary>
public class XamlRowSeries : XamlRowSeries<object, RoundedRectangleGeometry, LabelGeometry> { }

/// <summary>A stacked row series declared in markup: rows drawn as rounded rectangles, labels as text.</summary>
public class XamlStackedRowSeries : XamlStackedRowSeries<object, RoundedRectangleGeometry, LabelGeometry> { }

/// <summary>A stacked area series declared in markup: points drawn as circles, labels as text.</summary>
public class XamlStackedAreaSeries : XamlStackedAreaSeries<object, CircleGeometry, LabelGeometry> { }

/// <summary>A box series declared in markup: boxes with whiskers and a median line, labels as text.</summary>
public class XamlBoxSeries : XamlBoxSeries<object, BoxGeometry, LabelGeometry> { }
