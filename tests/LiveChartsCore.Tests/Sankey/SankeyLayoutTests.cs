using System;
using System.Linq;
using LiveChartsCore.Defaults;
using LiveChartsCore.Kernel;
using Xunit;

namespace LiveChartsCore.Tests.Sankey;

public class SankeyLayoutTests
{
    private static readonly SankeyNode A = new("A"), B = new("B"), C = new("C"), D = new("D");

    private static SankeyLink<SankeyNode> L(SankeyNode s, SankeyNode t, double v) => new(s, t, v);

    [Fact]
    public void Columns_follow_link_depth_and_heights_follow_flow()
    {
        // A -> B -> D and A -> C -> D, plus A -> D directly: D is two links deep
        var graph = SankeyLayout.BuildGraph([A, B, C, D], [L(A, B, 6), L(A, C, 4), L(B, D, 6), L(C, D, 2), L(A, D, 2)], true);
        Assert.Equal([12, 6, 4, 10], Enumerable.Range(0, 4).Select(graph.Flow));
        Assert.Equal(6, graph.InFlow[1]);
        Assert.Equal(2, graph.OutFlow[2]); // C lets out less than it takes in: flow = max(in, out)

        var layout = SankeyLayout.LayoutColumns(graph, 0, 0, 300, 200, 10, 10, 6);
        Assert.Equal(3, layout.ColumnCount);
        Assert.Equal([0, 1, 1, 2], layout.Nodes.Select(n => n.Depth));
        Assert.Equal([0d, 145d, 145d, 290d], layout.Nodes.Select(n => n.X));

        // the column needing the most room (A) fills the height; heights are in proportion to flow
        Assert.Equal(200, layout.Nodes[0].Height, 6);
        var ky = 200d / 12;
        Assert.Equal(10 * ky, layout.Nodes[1].Height + layout.Nodes[2].Height, 6);
        Assert.Equal(10 * ky, layout.Nodes[3].Height, 6);
        Assert.All(layout.Nodes, n => Assert.InRange(n.Y, 0, 200 - n.Height + 1e-9));

        // links are as thick as their value, stacked on their source bar without overlapping
        Assert.All(layout.Links, l => Assert.Equal(l.Value * ky, l.Thickness, 6));
        var fromA = layout.Links.Where(l => l.Source == 0).OrderBy(l => l.SourceY).ToArray();
        Assert.Equal(layout.Nodes[0].Y, fromA[0].SourceY, 6);
        for (var i = 1; i < fromA.Length; i++) Assert.Equal(fromA[i - 1].SourceY + fromA[i - 1].Thickness, fromA[i].SourceY, 6);
        var b = layout.Nodes[1]; var c = layout.Nodes[2];
        Assert.True(b.Y + b.Height + 10 <= c.Y + 1e-9 || c.Y + c.Height + 10 <= b.Y + 1e-9);
    }

    [Fact]
    public void Unknown_nodes_self_links_bad_values_and_cycles_are_skipped()
    {
        var stranger = new SankeyNode("X");
        var links = new[]
        {
            L(A, B, 5), L(B, C, 5),
            L(C, A, 3),             // closes a cycle
            L(A, stranger, 4),      // unknown target
            L(A, A, 2),             // self link
            L(B, C, 0), L(B, C, -1), L(B, C, double.NaN),
            new SankeyLink<SankeyNode> { Source = A }
        };
        var columns = SankeyLayout.BuildGraph([A, B, C, D], links, true);
        Assert.Equal([0, 1], columns.Edges.Select(e => e.LinkIndex));
        var layout = SankeyLayout.LayoutColumns(columns, 0, 0, 100, 100, 10, 5, 3);
        Assert.Equal([0, 1, 2, -1], layout.Nodes.Select(n => n.Depth));
        Assert.Equal(0, layout.Nodes[3].Height); // D has no flow: not drawn

        // the circular layout keeps the cycle
        var circle = SankeyLayout.BuildGraph([A, B, C, D], links, false);
        Assert.Equal([0, 1, 2], circle.Edges.Select(e => e.LinkIndex));
    }

    [Theory]
    [InlineData(360, 2)]
    [InlineData(270, 5)]
    [InlineData(90, 80)] // padding larger than the span allows is cut down
    public void Arcs_and_gaps_fill_the_span(double span, double padding)
    {
        var graph = SankeyLayout.BuildGraph([A, B, C, D], [L(A, B, 3), L(A, C, 1), L(B, C, 2), L(C, A, 1)], false);
        var layout = SankeyLayout.LayoutCircle(graph, span, padding);
        var drawn = layout.Arcs.Where(a => a.SweepAngle > 0).ToArray();
        Assert.Equal(3, drawn.Length); // D has no flow
        var gaps = span >= 360 ? drawn.Length : drawn.Length - 1;
        Assert.Equal(span, drawn.Sum(a => a.SweepAngle) + gaps * layout.PaddingDegrees, 6);

        // arcs sweep in proportion to all the flow touching them, each link end has its own slot
        Assert.Equal(drawn[0].SweepAngle / 5, drawn[1].SweepAngle / 5, 6);
        Assert.Equal(drawn[0].SweepAngle / 5, drawn[2].SweepAngle / 4, 6);
        foreach (var (arc, i) in drawn.Select((a, i) => (a, i)))
        {
            var ends = layout.Links.Where(l => l.Source == i).Select(l => (l.SourceStart, l.SourceSweep))
                .Concat(layout.Links.Where(l => l.Target == i).Select(l => (l.TargetStart, l.TargetSweep)))
                .OrderBy(e => e.Item1).ToArray();
            Assert.Equal(arc.StartAngle, ends[0].Item1, 6);
            Assert.Equal(arc.StartAngle + arc.SweepAngle, ends[^1].Item1 + ends[^1].Item2, 6);
        }
    }

    [Theory]
    [InlineData(-90, 360, -1, -1, 1, 1)]
    [InlineData(-180, 180, -1, -1, 1, 0)] // the top half with the centre
    [InlineData(-135, 90, -0.70710678, -1, 0.70710678, 0)]
    public void Arc_bounds_hold_the_span_and_the_centre(double start, double sweep, double minX, double minY, double maxX, double maxY)
    {
        var b = SankeyLayout.ArcBounds(start, sweep);
        Assert.Equal((minX, minY, maxX, maxY), (Math.Round(b.MinX, 8), Math.Round(b.MinY, 8), Math.Round(b.MaxX, 8), Math.Round(b.MaxY, 8)));
    }

    [Fact]
    public void Empty_and_zero_inputs_lay_out_nothing()
    {
        var none = SankeyLayout.BuildGraph<SankeyNode>([], null, true);
        Assert.Empty(SankeyLayout.LayoutColumns(none, 0, 0, 100, 100, 10, 5, 3).Links);
        Assert.Empty(SankeyLayout.LayoutCircle(none, 360, 2).Links);

        var zeros = SankeyLayout.BuildGraph([A, B], [L(A, B, 0)], true);
        Assert.All(SankeyLayout.LayoutColumns(zeros, 0, 0, 100, 100, 10, 5, 3).Nodes, n => Assert.Equal(0, n.Height));
        Assert.All(SankeyLayout.LayoutCircle(zeros, 360, 2).Arcs, a => Assert.Equal(0, a.SweepAngle));

        var noRoom = SankeyLayout.BuildGraph([A, B], [L(A, B, 1)], true);
        Assert.Empty(SankeyLayout.LayoutCircle(noRoom, 0, 2).Links);
        Assert.All(SankeyLayout.LayoutColumns(noRoom, 0, 0, 0, 0, 10, 5, 3).Nodes, n => Assert.Equal(0, n.Height));
    }
}
