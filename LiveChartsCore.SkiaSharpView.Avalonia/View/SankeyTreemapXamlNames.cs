using LiveChartsCore.Defaults;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;

namespace LiveChartsCore.SkiaSharpView.Avalonia;

/// <summary>A sankey series declared in markup: <see cref="SankeyNode"/> nodes drawn as colored rounded bars, labels as text.</summary>
public class XamlSankeySeries : XamlSankeySeries<SankeyNode, ColoredRoundedRectangleGeometry, LabelGeometry> { }

/// <summary>A treemap series declared in markup: <see cref="TreemapNode"/> nodes drawn as colored rounded rectangles, labels as text.</summary>
public class XamlTreemapSeries : XamlTreemapSeries<TreemapNode, ColoredRoundedRectangleGeometry, LabelGeometry> { }
