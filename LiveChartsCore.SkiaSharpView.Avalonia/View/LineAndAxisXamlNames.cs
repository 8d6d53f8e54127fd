using LiveChartsCore.SkiaSharpView.Drawing.Geometries;

namespace LiveChartsCore.SkiaSharpView.Avalonia;

/// <summary>A line series declared in markup: points drawn as circles, labels as text.</summary>
public class XamlLineSeries : XamlLineSeries<object, CircleGeometry, LabelGeometry> { }

/// <summary>A polar line series declared in markup: points drawn as circles, labels as text.</summary>
public class XamlPolarLineSeries : XamlPolarLineSeries<object, CircleGeometry, LabelGeometry> { }

/// <summary>A linear axis declared in markup.</summary>
public class XamlAxis : BaseXamlAxis<Axis> { }

/// <summary>A date and time axis declared in markup.</summary>
public class XamlDateTimeAxis : BaseXamlAxis<DateTimeAxis> { }

/// <summary>A time span axis declared in markup.</summary>
public class XamlTimeSpanAxis : BaseXamlAxis<TimeSpanAxis> { }

/// <summary>A logarithmic axis declared in markup.</summary>
public class XamlLogarithmicAxis : BaseXamlAxis<LogarithmicAxis> { }
