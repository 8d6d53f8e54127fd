/*
 * Renders a treemap in a headless window and checks it. The tree has a parent with two children, a
 * plain leaf and a zero-valued node. The chart is shown and one frame is captured before the
 * series points are fetched, so the points and their rectangles already hold laid-out sizes. The
 * checks cover the point order, the total weight, the areas in proportion to value, the padding
 * around children, the fill colour, the label text and which node a pointer hits.
 */
using System.Linq;
using Avalonia.Headless.XUnit;
using LiveChartsCore.Defaults;
using LiveChartsCore.Drawing;
using LiveChartsCore.SkiaSharpView.Avalonia;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.SkiaSharpView.Painting;
using LiveChartsCore.Tests.AvaloniaView;
using LiveChartsCore.Tests.Sankey;
using SkiaSharp;
using Xunit;

namespace LiveChartsCore.Tests.Treemap;

public class TreemapChartTests
{
    [AvaloniaFact]
    public void Treemap_draws_nested_rectangles_sized_by_value_with_labels()
    {
        // Fruit weighs 6 + 2 = 8 from its children, the same as Veg's 8, so the two roots should
        // split the area evenly.
        var fruit = new TreemapNode("Fruit", new TreemapNode("Apples", 6), new TreemapNode("Pears", 2));
        var veg = new TreemapNode("Veg", 8);
        var series = new XamlTreemapSeries
        {
            Values = new[] { fruit, veg, new TreemapNode("None", 0) },
            Fill = new SolidColorPaint(SKColors.Blue),
            Padding = 5,
            DataLabelsSize = 12,
        };
        var chart = new TreemapChart { Series = new SeriesCollection { series } };
        var frame = ChartHost.Frame(SankeyChartTests.Show(chart));

        // Points come parent first, then its children. The zero-valued "None" node yields no
        // point, which leaves four.
        var points = ((ISeries)series).Fetch(chart.CoreChart).ToArray();
        Assert.Equal(["Fruit", "Apples", "Pears", "Veg"], points.Select(p => ((TreemapNode)p.Context.DataSource!).Name));
        // Apples 6 + Pears 2 + Veg 8 = 16; "None" adds nothing.
        Assert.Equal(16, series.GetTotalWeight());
        var rects = points.Select(p => (ColoredRoundedRectangleGeometry)p.Context.Visual!).ToArray();
        static float Area(BoundedDrawnGeometry g) => g.Width * g.Height;
        // The two roots together fill the 400 by 300 window, and at equal weights each takes half,
        // so their area ratio is 1.
        Assert.Equal(400 * 300, Area(rects[0]) + Area(rects[3]), 0);
        Assert.Equal(1, Area(rects[0]) / Area(rects[3]), 3);
        // Apples 6 against Pears 2 gives an area ratio of 3.
        Assert.Equal(3, Area(rects[1]) / Area(rects[2]), 3);
        // Each child must lie inside its parent, inset by the padding of 5 on every side, within a
        // small tolerance.
        foreach (var child in rects[1..3])
            Assert.True(child.X >= rects[0].X + 5 - 1e-3 && child.X + child.Width <= rects[0].X + rects[0].Width - 5 + 1e-3
                && child.Y >= rects[0].Y + 5 && child.Y + child.Height <= rects[0].Y + rects[0].Height - 5 + 1e-3);

        var apples = rects[1];
        var pixel = SankeyChartTests.Pixel(frame, apples.X + apples.Width / 2, apples.Y + apples.Height / 2);
        // The centre of the Apples rectangle must show the blue fill.
        Assert.True(pixel.B > 200 && pixel.R < 60);
        Assert.Equal("Apples", points[1].Context.Label is LabelGeometry l ? l.Text : null);

        // the innermost node under the pointer is the one found
        var hit = chart.CoreChart.FindHoveredPointsBy(new LvcPoint(apples.X + apples.Width / 2, apples.Y + apples.Height / 2)).Single();
        Assert.Same(points[1], hit);
    }
}
