/*
 * Renders Sankey diagrams, and one treemap, in a headless window. The tests check the geometries
 * each layout kind draws, colours in the rendered frame, pointer hit testing, and redrawing after
 * inputs change. Show puts a chart in a 400 by 300 window with animations off and renders one
 * frame. Diagram builds the same three-node graph, plus a link to a node outside Values, for every
 * test. Points reads the series' points, whose Context.Visual is each node's geometry.
 */
using System;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Media.Imaging;
using LiveChartsCore.Defaults;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.SkiaSharpView.Avalonia;
using LiveChartsCore.SkiaSharpView.Avalonia.SourceGenerator;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.Tests.AvaloniaView;
using Xunit;

namespace LiveChartsCore.Tests.Sankey;

public class SankeyChartTests
{
    /// <summary>
    /// Node and link colours are kept apart so that each sampled pixel can be recognised by its
    /// dominant channel.
    /// </summary>
    private static readonly LvcColor Red = new(255, 0, 0), Green = new(0, 160, 0), Blue = new(0, 0, 255);

    internal static Window Show(SourceGenChart chart)
    {
        // With no animation time, geometries can be read right after one rendered frame.
        chart.AnimationsSpeed = TimeSpan.Zero;
        var window = new Window { Width = 400, Height = 300, Content = chart };
        window.Show();
        _ = ChartHost.Frame(window);
        return window;
    }

    /// <summary>
    /// Coordinates are truncated to whole pixels.
    /// </summary>
    internal static Avalonia.Media.Color Pixel(WriteableBitmap frame, double x, double y) => ChartHost.Pixel(frame, (int)x, (int)y);

    private static (SankeyChart Chart, XamlSankeySeries Series, SankeyNode[] Nodes) Diagram(SankeyLayoutKind layout)
    {
        // A sends 6 to B and 4 to C. Its 5 to the stranger node, which is not among Values, is
        // expected to be dropped, leaving A a flow of 10.
        SankeyNode a = new("A"), b = new("B"), c = new("C");
        var series = new XamlSankeySeries
        {
            Values = new[] { a, b, c },
            Links = [new(a, b, 6), new(a, c, 4), new(a, new SankeyNode("stranger"), 5)],
            Layout = layout,
            NodeWidth = 30,
            NodeColorMapper = n => n.Name == "A" ? Red : Blue,
            LinkColorMapper = _ => Green,
        };
        return (new SankeyChart { Series = new SeriesCollection { series } }, series, [a, b, c]);
    }

    private static ChartPoint[] Points(XamlSankeySeries series, SankeyChart chart) => ((ISeries)series).Fetch(chart.CoreChart).ToArray();

    [AvaloniaFact]
    public void Cartesian_layout_draws_node_bars_by_depth_and_ribbons_as_thick_as_their_values()
    {
        var (chart, series, _) = Diagram(SankeyLayoutKind.Cartesian);
        var frame = ChartHost.Frame(Show(chart));

        var bars = Points(series, chart).Select(p => (ColoredRoundedRectangleGeometry)p.Context.Visual!).ToArray();
        // A sits in the first column, and B and C, one link deep, share the next one.
        Assert.True(bars[0].X < bars[1].X && bars[1].X == bars[2].X);
        Assert.Equal(30, bars[0].Width);
        // Heights follow flow: B's 6 over C's 4 gives 1.5.
        Assert.Equal(6 / 4d, bars[1].Height / bars[2].Height, 3);
        Assert.Equal(bars[0].Height, bars[1].Height + bars[2].Height, 3); // the unknown node's link is skipped
        Assert.Equal(Red, bars[0].Color);

        var ribbons = chart.CoreCanvas.Paints.SelectMany(p => p.GetGeometries(chart.CoreCanvas)).OfType<SankeyLinkGeometry>().ToArray();
        Assert.Equal(2, ribbons.Length);
        // The two ribbons leaving A stack to A's full height, 6 + 4 = 10 units of flow.
        Assert.Equal(bars[0].Height, ribbons.Sum(r => r.Thickness), 3);

        // 15 is half the NodeWidth of 30, so the sample lands in the middle of A's bar.
        var nodePixel = Pixel(frame, bars[0].X + 15, bars[0].Y + bars[0].Height / 2);
        Assert.True(nodePixel.R > 200 && nodePixel.G < 60 && nodePixel.B < 60);
        var r = ribbons[0];
        // (Y + Y1 + Thickness) / 2 is the mean of the ribbon's two ends plus half its thickness,
        // so the sample falls inside the band rather than on its edge.
        var linkPixel = Pixel(frame, (r.X + r.X1) / 2, (r.Y + r.Y1 + r.Thickness) / 2);
        Assert.True(linkPixel.G > linkPixel.R && linkPixel.G > linkPixel.B);

        // the node under the pointer is found, with its label and flow as tooltip text, and a press raises the node's event
        var pointer = new LvcPoint(bars[0].X + 15, bars[0].Y + 5);
        var hovered = chart.CoreChart.FindHoveredPointsBy(pointer).Single();
        // The tooltip joins the node's name with its flow, 6 + 4 = 10.
        Assert.Equal("A: 10", ((ISeries)series).GetPrimaryToolTipText(hovered));
        SankeyNode? pressed = null;
        // The point handed to the handler carries the node as its Model.
        series.ChartPointPointerDown += (_, p) => pressed = p?.Model;
        chart.CoreChart.InvokePointerDown(pointer);
        Assert.Equal("A", pressed?.Name);
    }

    [AvaloniaFact]
    public void PolarArc_layout_draws_arc_segments_over_the_span_joined_by_chords()
    {
        var (chart, series, _) = Diagram(SankeyLayoutKind.PolarArc);
        series.ArcSpanDegrees = 300;
        // With no padding, the arcs alone must add up to the 300 degree span.
        series.NodePadding = 0;
        var frame = ChartHost.Frame(Show(chart));

        var arcs = Points(series, chart).Select(p => (SankeyArcSegmentGeometry)p.Context.Visual!).ToArray();
        Assert.Equal(300, arcs.Sum(a => a.SweepAngle), 2);
        // Centred on the top (-90), a 300 degree span runs from -90 − 150 = -240 to 60.
        Assert.Equal(-240, arcs[0].StartAngle, 2); // the span is centred on the top
        // Link ends are A 10 (6 + 4), B 6 and C 4, 20 in all, so A sweeps 150 of the 300 degrees.
        Assert.Equal(0.5, arcs[0].SweepAngle / 300, 3); // A: 10 of the 20 link ends
        // The ring's thickness equals the NodeWidth of 30.
        Assert.Equal(30, arcs[0].OuterRadius - arcs[0].InnerRadius, 3);

        var chords = chart.CoreCanvas.Paints.SelectMany(p => p.GetGeometries(chart.CoreCanvas)).OfType<SankeyChordRibbonGeometry>().ToArray();
        // The link to the stranger node draws no chord.
        Assert.Equal(2, chords.Length);

        var a = arcs[0];
        // The middle of A's arc, converted to radians, with a radius halfway through the ring, so
        // the sample falls on the red arc.
        var mid = (a.StartAngle + a.SweepAngle / 2) * Math.PI / 180;
        var radius = (a.InnerRadius + a.OuterRadius) / 2;
        var pixel = Pixel(frame, a.CenterX + radius * Math.Cos(mid), a.CenterY + radius * Math.Sin(mid));
        Assert.True(pixel.R > 200 && pixel.G < 60 && pixel.B < 60);
        var centre = Pixel(frame, a.CenterX, a.CenterY);
        Assert.True(centre.G > centre.R && centre.G > centre.B); // the chords cross the centre
    }

    [AvaloniaFact]
    public void Empty_zero_and_changing_inputs_redraw_without_failing()
    {
        var (chart, series, nodes) = Diagram(SankeyLayoutKind.Cartesian);
        var window = Show(chart);
        // Collects every geometry of every paint on the canvas; it is called again after each
        // change.
        IDrawnElement[] Drawn() => chart.CoreCanvas.Paints.SelectMany(p => p.GetGeometries(chart.CoreCanvas)).ToArray();

        series.Layout = SankeyLayoutKind.Arc; // the bars and ribbons give way to arcs and chords, around the full circle
        series.NodePadding = 0;
        // Rendering a frame applies the change before the canvas is read.
        _ = ChartHost.Frame(window);
        var arcs = Drawn().OfType<SankeyArcSegmentGeometry>().ToArray();
        Assert.Equal(3, arcs.Length);
        Assert.Equal(360, arcs.Sum(a => a.SweepAngle), 2);
        Assert.DoesNotContain(Drawn(), e => e is SankeyLinkGeometry or ColoredRoundedRectangleGeometry);

        series.Links = [new(nodes[0], nodes[1], 0), new(nodes[1], nodes[1], 3)]; // zero and self links draw nothing
        _ = ChartHost.Frame(window);
        // Once no link carries flow between distinct nodes, neither arcs nor chords remain.
        Assert.DoesNotContain(Drawn(), e => e is SankeyArcSegmentGeometry or SankeyChordRibbonGeometry);

        series.Values = Array.Empty<SankeyNode>();
        series.Links = null;
        // An empty node list with null links must render without throwing and leave the canvas
        // empty.
        _ = ChartHost.Frame(window);
        Assert.Empty(Drawn());

        // A treemap whose only node weighs 0 should draw nothing and report a total weight of 0.
        var treemap = new XamlTreemapSeries { Values = new[] { new TreemapNode("zero", 0) } };
        var treemapChart = new TreemapChart { Series = new SeriesCollection { treemap } };
        _ = Show(treemapChart);
        Assert.Empty(treemapChart.CoreCanvas.Paints.SelectMany(p => p.GetGeometries(treemapChart.CoreCanvas)));
        Assert.Equal(0, treemap.GetTotalWeight());
    }
}
