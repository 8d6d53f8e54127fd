using System;
using System.Collections.Generic;
using System.Linq;

namespace LiveChartsCore.Kernel;

/// <summary>
/// The layout math of the sankey series, kept apart from the drawing.
/// <para>
/// Input rules: a node may appear once (later duplicates carry no flow); a link is skipped when it
/// names a node that is not among the values, links a node to itself, or has a value that is not
/// a positive finite number. In the cartesian (column) layout a link that would close a cycle (found by a
/// depth-first walk in the order of the values and links) is skipped too, so depths are defined;
/// the arc layouts keep it. A node left without flow is not drawn.
/// </para>
/// </summary>
internal static class SankeyLayout
{
    /// <summary>Builds the graph: node indexes are positions in <paramref name="nodes"/>.</summary>
    public static SankeyGraph BuildGraph<TModel>(
        IReadOnlyList<TModel> nodes, IEnumerable<SankeyLink<TModel>>? links, bool dropCycles)
        where TModel : class
    {
        var index = new Dictionary<TModel, int>();
        for (var i = 0; i < nodes.Count; i++)
            if (nodes[i] is not null) _ = index.TryAdd(nodes[i], i);

        var edges = new List<SankeyEdge>();
        var nextLinkIndex = 0;
        foreach (var link in links ?? [])
        {
            var linkIndex = nextLinkIndex++;
            if (link?.Source is null || link.Target is null) continue;
            if (!index.TryGetValue(link.Source, out var s) || !index.TryGetValue(link.Target, out var t)) continue;
            if (s == t || !(link.Value > 0) || double.IsInfinity(link.Value)) continue;
            edges.Add(new SankeyEdge(s, t, link.Value, linkIndex));
        }

        if (dropCycles) edges = DropCycleEdges(nodes.Count, edges);
        return new SankeyGraph(nodes.Count, edges);
    }

    /// <summary>
    /// Lays the nodes out in columns by depth (the longest chain of links reaching them), with
    /// heights proportional to their flow (the larger of what enters and what leaves), the
    /// padding between nodes of a column, and <paramref name="iterations"/> relaxations that move
    /// nodes towards the nodes they are linked to.
    /// </summary>
    public static SankeyColumnLayout LayoutColumns(
        SankeyGraph graph, double left, double top, double width, double height,
        double nodeWidth, double nodePadding, int iterations)
    {
        var n = graph.NodeCount;
        var nodes = new SankeyColumnNode[n];
        for (var i = 0; i < n; i++) nodes[i] = new SankeyColumnNode { Depth = -1, Flow = graph.Flow(i) };

        // depths, in topological order (the graph has no cycles here)
        var indegree = new int[n];
        foreach (var e in graph.Edges) indegree[e.Target]++;
        var queue = new Queue<int>();
        for (var i = 0; i < n; i++)
            if (nodes[i].Flow > 0) { nodes[i].Depth = 0; if (indegree[i] == 0) queue.Enqueue(i); }
        var outgoing = graph.Edges.ToLookup(e => e.Source);
        while (queue.Count > 0)
        {
            var s = queue.Dequeue();
            foreach (var e in outgoing[s])
            {
                nodes[e.Target].Depth = Math.Max(nodes[e.Target].Depth, nodes[s].Depth + 1);
                if (--indegree[e.Target] == 0) queue.Enqueue(e.Target);
            }
        }

        var active = Enumerable.Range(0, n).Where(i => nodes[i].Flow > 0).ToArray();
        if (active.Length == 0) return new SankeyColumnLayout(nodes, [], 0);

        var columnCount = active.Max(i => nodes[i].Depth) + 1;
        var columns = Enumerable.Range(0, columnCount)
            .Select(d => active.Where(i => nodes[i].Depth == d).ToList())
            .ToArray();

        nodeWidth = Math.Max(0, Math.Min(nodeWidth, width));
        var maxCount = columns.Max(c => c.Count);
        var padding = Math.Max(0, nodePadding);
        if (maxCount > 1) padding = Math.Min(padding, height * 0.5 / (maxCount - 1));
        var pixelsPerFlow = columns.Where(c => c.Count > 0)
            .Min(c => (height - (c.Count - 1) * padding) / c.Sum(i => nodes[i].Flow));
        pixelsPerFlow = Math.Max(0, pixelsPerFlow);

        foreach (var column in columns)
        {
            var total = column.Sum(i => nodes[i].Flow * pixelsPerFlow) + (column.Count - 1) * padding;
            var y = top + (height - total) / 2;
            foreach (var i in column)
            {
                var node = nodes[i];
                node.Width = nodeWidth;
                node.Height = node.Flow * pixelsPerFlow;
                node.X = columnCount == 1
                    ? left + (width - nodeWidth) / 2
                    : left + node.Depth * (width - nodeWidth) / (columnCount - 1);
                node.Y = y;
                y += node.Height + padding;
            }
        }

        var incoming = graph.Edges.ToLookup(e => e.Target);
        for (var it = 0; it < iterations; it++)
        {
            var alpha = Math.Pow(0.99, it);
            for (var d = 1; d < columnCount; d++) Relax(columns[d], nodes, incoming, e => e.Source, alpha, top, height, padding);
            for (var d = columnCount - 2; d >= 0; d--) Relax(columns[d], nodes, outgoing, e => e.Target, alpha, top, height, padding);
        }

        var links = new List<SankeyColumnLink>();
        var byEdge = new Dictionary<SankeyEdge, SankeyColumnLink>();
        foreach (var e in graph.Edges)
        {
            var l = new SankeyColumnLink { Source = e.Source, Target = e.Target, LinkIndex = e.LinkIndex, Value = e.Value, Thickness = e.Value * pixelsPerFlow };
            links.Add(l);
            byEdge[e] = l;
        }
        foreach (var i in active)
        {
            var y = nodes[i].Y;
            foreach (var e in outgoing[i].OrderBy(e => nodes[e.Target].Center).ThenBy(e => e.LinkIndex))
            { byEdge[e].SourceY = y; y += byEdge[e].Thickness; }
            y = nodes[i].Y;
            foreach (var e in incoming[i].OrderBy(e => nodes[e.Source].Center).ThenBy(e => e.LinkIndex))
            { byEdge[e].TargetY = y; y += byEdge[e].Thickness; }
        }

        return new SankeyColumnLayout(nodes, links, columnCount);
    }

    /// <summary>
    /// Lays the nodes out as arc segments, clockwise from <paramref name="startAngle"/> over
    /// <paramref name="spanDegrees"/> (at most 360): each node sweeps in proportion to all the
    /// flow touching it (what enters plus what leaves, so every link end has its own slot), with
    /// <paramref name="paddingDegrees"/> between nodes (also between the last and the first on a
    /// full circle). Sweeps plus gaps add up to the span.
    /// </summary>
    public static SankeyCircularLayout LayoutCircle(
        SankeyGraph graph, double spanDegrees, double paddingDegrees, double startAngle = -90)
    {
        var n = graph.NodeCount;
        var arcs = new SankeyArcNode[n];
        for (var i = 0; i < n; i++) arcs[i] = new SankeyArcNode { Flow = graph.InFlow[i] + graph.OutFlow[i] };

        var active = Enumerable.Range(0, n).Where(i => arcs[i].Flow > 0).ToArray();
        var span = double.IsNaN(spanDegrees) ? 0 : Math.Clamp(spanDegrees, 0, 360);
        if (active.Length == 0 || span <= 0) return new SankeyCircularLayout(arcs, [], 0);

        var gaps = span >= 360 ? active.Length : active.Length - 1;
        var padding = gaps == 0 ? 0 : Math.Clamp(paddingDegrees, 0, span * 0.5 / gaps);
        var degreesPerFlow = (span - gaps * padding) / active.Sum(i => arcs[i].Flow);

        var angle = startAngle;
        foreach (var i in active)
        {
            arcs[i].StartAngle = angle;
            arcs[i].SweepAngle = arcs[i].Flow * degreesPerFlow;
            angle += arcs[i].SweepAngle + padding;
        }

        var links = graph.Edges
            .Select(e => new SankeyChordLink { Source = e.Source, Target = e.Target, LinkIndex = e.LinkIndex, Value = e.Value })
            .ToList();
        var cursor = active.ToDictionary(i => i, i => arcs[i].StartAngle);
        foreach (var i in active)
        {
            foreach (var l in links.Where(l => l.Source == i).OrderBy(l => l.Target))
            { l.SourceStart = cursor[i]; l.SourceSweep = l.Value * degreesPerFlow; cursor[i] += l.SourceSweep; }
            foreach (var l in links.Where(l => l.Target == i).OrderBy(l => l.Source))
            { l.TargetStart = cursor[i]; l.TargetSweep = l.Value * degreesPerFlow; cursor[i] += l.TargetSweep; }
        }

        return new SankeyCircularLayout(arcs, links, padding);
    }

    /// <summary>
    /// Gets the box, in radii from the centre, of an arc from <paramref name="startAngle"/> over
    /// <paramref name="sweep"/> degrees (clockwise, y down) together with the centre itself.
    /// </summary>
    public static (double MinX, double MinY, double MaxX, double MaxY) ArcBounds(double startAngle, double sweep)
    {
        double minX = 0, minY = 0, maxX = 0, maxY = 0;
        void Add(double degrees)
        {
            var a = degrees * Math.PI / 180;
            var (x, y) = (Math.Round(Math.Cos(a), 12), Math.Round(Math.Sin(a), 12));
            (minX, minY, maxX, maxY) = (Math.Min(minX, x), Math.Min(minY, y), Math.Max(maxX, x), Math.Max(maxY, y));
        }
        Add(startAngle);
        Add(startAngle + sweep);
        for (var axis = Math.Ceiling(startAngle / 90) * 90; axis < startAngle + sweep; axis += 90) Add(axis);
        return (minX, minY, maxX, maxY);
    }

    private static void Relax(
        List<int> column, SankeyColumnNode[] nodes, ILookup<int, SankeyEdge> neighbours,
        Func<SankeyEdge, int> other, double alpha, double top, double height, double padding)
    {
        foreach (var i in column)
        {
            var edges = neighbours[i].ToArray();
            if (edges.Length == 0) continue;
            var weight = edges.Sum(e => e.Value);
            var target = edges.Sum(e => nodes[other(e)].Center * e.Value) / weight;
            nodes[i].Y += (target - nodes[i].Center) * alpha;
        }
        ResolveCollisions(column, nodes, top, height, padding);
    }

    /// <summary>Keeps the nodes of a column apart by the padding and inside the area.</summary>
    private static void ResolveCollisions(List<int> column, SankeyColumnNode[] nodes, double top, double height, double padding)
    {
        column.Sort((a, b) => nodes[a].Y.CompareTo(nodes[b].Y));
        var y = top;
        foreach (var i in column)
        {
            if (nodes[i].Y < y) nodes[i].Y = y;
            y = nodes[i].Y + nodes[i].Height + padding;
        }
        var bottom = top + height;
        for (var j = column.Count - 1; j >= 0; j--)
        {
            var node = nodes[column[j]];
            if (node.Y + node.Height > bottom) node.Y = bottom - node.Height;
            bottom = node.Y - padding;
        }
    }

    private static List<SankeyEdge> DropCycleEdges(int count, List<SankeyEdge> edges)
    {
        var state = new byte[count]; // 0 new, 1 on the walk, 2 done
        var bySource = edges.ToLookup(e => e.Source);
        var kept = new HashSet<SankeyEdge>();
        for (var root = 0; root < count; root++)
        {
            if (state[root] != 0) continue;
            var stack = new Stack<(int Node, IEnumerator<SankeyEdge> Next)>();
            state[root] = 1;
            stack.Push((root, bySource[root].GetEnumerator()));
            while (stack.Count > 0)
            {
                var (node, next) = stack.Peek();
                if (!next.MoveNext())
                {
                    state[node] = 2;
                    _ = stack.Pop();
                    continue;
                }
                var e = next.Current;
                if (state[e.Target] == 1) continue; // closes a cycle
                _ = kept.Add(e);
                if (state[e.Target] == 0)
                {
                    state[e.Target] = 1;
                    stack.Push((e.Target, bySource[e.Target].GetEnumerator()));
                }
            }
        }
        return edges.Where(kept.Contains).ToList();
    }
}

/// <summary>A link kept by <see cref="SankeyLayout.BuildGraph"/>: node indexes, value and the link's place in the links.</summary>
internal readonly record struct SankeyEdge(int Source, int Target, double Value, int LinkIndex);

/// <summary>The nodes and the links kept of a sankey series.</summary>
internal sealed class SankeyGraph
{
    /// <summary>Initializes the graph and sums the flows.</summary>
    public SankeyGraph(int nodeCount, List<SankeyEdge> edges)
    {
        NodeCount = nodeCount;
        Edges = edges;
        InFlow = new double[nodeCount];
        OutFlow = new double[nodeCount];
        foreach (var e in edges)
        {
            OutFlow[e.Source] += e.Value;
            InFlow[e.Target] += e.Value;
        }
    }

    /// <summary>Gets the number of nodes.</summary>
    public int NodeCount { get; }

    /// <summary>Gets the links kept.</summary>
    public List<SankeyEdge> Edges { get; }

    /// <summary>Gets what enters each node.</summary>
    public double[] InFlow { get; }

    /// <summary>Gets what leaves each node.</summary>
    public double[] OutFlow { get; }

    /// <summary>Gets the flow through a node: the larger of what enters and what leaves.</summary>
    public double Flow(int node) => Math.Max(InFlow[node], OutFlow[node]);
}

/// <summary>A node bar of the column layout; depth -1 and no height when it carries no flow.</summary>
internal sealed class SankeyColumnNode
{
    public int Depth { get; set; }
    public double Flow { get; set; }
    public double X { get; set; }
    public double Y { get; set; }
    public double Width { get; set; }
    public double Height { get; set; }
    public double Center => Y + Height / 2;
}

/// <summary>A ribbon of the column layout: where it leaves its source and reaches its target, and its thickness.</summary>
internal sealed class SankeyColumnLink
{
    public int Source { get; set; }
    public int Target { get; set; }
    public int LinkIndex { get; set; }
    public double Value { get; set; }
    public double Thickness { get; set; }
    public double SourceY { get; set; }
    public double TargetY { get; set; }
}

/// <summary>The result of <see cref="SankeyLayout.LayoutColumns"/>.</summary>
internal sealed record SankeyColumnLayout(SankeyColumnNode[] Nodes, List<SankeyColumnLink> Links, int ColumnCount);

/// <summary>An arc of the circular layout, in degrees; no sweep when the node carries no flow.</summary>
internal sealed class SankeyArcNode
{
    public double Flow { get; set; }
    public double StartAngle { get; set; }
    public double SweepAngle { get; set; }
}

/// <summary>A chord of the circular layout: the slot it takes on its source arc and on its target arc.</summary>
internal sealed class SankeyChordLink
{
    public int Source { get; set; }
    public int Target { get; set; }
    public int LinkIndex { get; set; }
    public double Value { get; set; }
    public double SourceStart { get; set; }
    public double SourceSweep { get; set; }
    public double TargetStart { get; set; }
    public double TargetSweep { get; set; }
}

/// <summary>The result of <see cref="SankeyLayout.LayoutCircle"/>, with the padding used between arcs.</summary>
internal sealed record SankeyCircularLayout(SankeyArcNode[] Arcs, List<SankeyChordLink> Links, double PaddingDegrees);
