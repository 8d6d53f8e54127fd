using System;
using System.Collections.Generic;
using System.Linq;

namespace LiveChartsCore.Kernel;

/// <summary>
/// The layout math of the treemap series, kept apart from the drawing.
/// <para>
/// Input rules: a node with children weighs the sum of its children's weights (its own value is
/// ignored); a leaf weighs its value. A node whose weight is not a positive finite number is
/// skipped with its subtree, and a node met again below itself (a cycle) is skipped there.
/// </para>
/// </summary>
internal static class TreemapLayout
{
    /// <summary>
    /// Builds the weighted tree of the roots; returns every kept node, parents before children.
    /// </summary>
    public static List<TreemapEntry<TModel>> BuildTree<TModel>(
        IEnumerable<TModel> roots, Func<TModel, double> value, Func<TModel, IEnumerable<TModel>?> children)
        where TModel : class
    {
        var all = new List<TreemapEntry<TModel>>();
        var path = new HashSet<TModel>(ReferenceEqualityComparer.Instance);
        foreach (var root in roots)
        {
            var entry = Build(root, null, 0, value, children, path);
            if (entry is not null) Flatten(entry, all);
        }
        return all;
    }

    /// <summary>
    /// Arranges the entries without a parent in the rectangle, each sized in proportion to its
    /// weight (squarified), then the children of each entry inside it, inset by
    /// <paramref name="padding"/> on every side and by <paramref name="header"/> more at the top.
    /// </summary>
    public static void Arrange<TModel>(
        IEnumerable<TreemapEntry<TModel>> roots, double x, double y, double width, double height,
        double padding, double header)
        where TModel : class
    {
        var list = roots.ToList();
        var rects = Squarify(list.Select(e => e.Weight).ToList(), x, y, width, height);
        for (var i = 0; i < list.Count; i++)
        {
            var e = list[i];
            (e.X, e.Y, e.Width, e.Height) = rects[i];
            if (e.Children.Count == 0) continue;
            var cw = e.Width - 2 * padding;
            var ch = e.Height - 2 * padding - header;
            if (cw <= 0 || ch <= 0) { cw = 0; ch = 0; }
            Arrange(e.Children, e.X + padding, e.Y + padding + header, cw, ch, padding, header);
        }
    }

    /// <summary>
    /// Splits a rectangle into one rectangle per weight, with areas in proportion to the weights,
    /// keeping them as square as it can (rows of the largest weights first along the shorter
    /// side). The results are in the order of the weights given.
    /// </summary>
    public static (double X, double Y, double Width, double Height)[] Squarify(
        IReadOnlyList<double> weights, double x, double y, double width, double height)
    {
        var result = new (double, double, double, double)[weights.Count];
        for (var i = 0; i < result.Length; i++) result[i] = (x, y, 0, 0);
        var total = weights.Sum();
        if (total <= 0 || width <= 0 || height <= 0) return result;

        var scale = width * height / total;
        var order = Enumerable.Range(0, weights.Count).OrderByDescending(i => weights[i]).ToList();
        var start = 0;
        while (start < order.Count)
        {
            var side = Math.Min(width, height);
            var end = start + 1;
            var rowSum = weights[order[start]] * scale;
            var worst = Worst(order, start, end, rowSum, side, weights, scale);
            while (end < order.Count)
            {
                var nextSum = rowSum + weights[order[end]] * scale;
                var nextWorst = Worst(order, start, end + 1, nextSum, side, weights, scale);
                if (nextWorst > worst) break;
                rowSum = nextSum;
                worst = nextWorst;
                end++;
            }

            if (width >= height)
            {
                // a column on the left
                var w = rowSum / height;
                var cy = y;
                for (var j = start; j < end; j++)
                {
                    var h = weights[order[j]] * scale / w;
                    result[order[j]] = (x, cy, w, h);
                    cy += h;
                }
                x += w;
                width -= w;
            }
            else
            {
                // a row at the top
                var h = rowSum / width;
                var cx = x;
                for (var j = start; j < end; j++)
                {
                    var w = weights[order[j]] * scale / h;
                    result[order[j]] = (cx, y, w, h);
                    cx += w;
                }
                y += h;
                height -= h;
            }
            start = end;
        }
        return result;
    }

    private static double Worst(List<int> order, int start, int end, double sum, double side, IReadOnlyList<double> weights, double scale)
    {
        var max = 0d;
        var min = double.MaxValue;
        for (var j = start; j < end; j++)
        {
            var a = weights[order[j]] * scale;
            max = Math.Max(max, a);
            min = Math.Min(min, a);
        }
        var s2 = sum * sum;
        var w2 = side * side;
        return Math.Max(w2 * max / s2, s2 / (w2 * min));
    }

    private static TreemapEntry<TModel>? Build<TModel>(
        TModel? model, TreemapEntry<TModel>? parent, int depth,
        Func<TModel, double> value, Func<TModel, IEnumerable<TModel>?> children, HashSet<TModel> path)
        where TModel : class
    {
        if (model is null || !path.Add(model)) return null;
        var entry = new TreemapEntry<TModel>(model, parent, depth);
        foreach (var child in children(model) ?? [])
        {
            var c = Build(child, entry, depth + 1, value, children, path);
            if (c is not null) entry.Children.Add(c);
        }
        _ = path.Remove(model);

        var hasChildren = entry.Children.Count > 0 || (children(model)?.Any() ?? false);
        entry.Weight = hasChildren ? entry.Children.Sum(c => c.Weight) : value(model);
        return entry.Weight > 0 && !double.IsInfinity(entry.Weight) ? entry : null;
    }

    private static void Flatten<TModel>(TreemapEntry<TModel> entry, List<TreemapEntry<TModel>> all) where TModel : class
    {
        all.Add(entry);
        foreach (var c in entry.Children) Flatten(c, all);
    }
}

/// <summary>A node of the weighted tree and the rectangle it was given.</summary>
internal sealed class TreemapEntry<TModel>(TModel model, TreemapEntry<TModel>? parent, int depth)
    where TModel : class
{
    public TModel Model { get; } = model;
    public TreemapEntry<TModel>? Parent { get; } = parent;
    public int Depth { get; } = depth;
    public List<TreemapEntry<TModel>> Children { get; } = [];
    public double Weight { get; set; }
    public double X { get; set; }
    public double Y { get; set; }
    public double Width { get; set; }
    public double Height { get; set; }
}
