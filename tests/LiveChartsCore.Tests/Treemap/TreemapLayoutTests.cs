/*
 * Exercises the layout routines directly, without a view. BuildTree flattens the roots into
 * entries in depth-first order and gives each one a weight. Arrange places the root entries in a
 * box and nests each entry's children inside it. Squarify tiles a list of weights into a
 * rectangle. The checks cover area in proportion to weight, the padding and top band around
 * children, rectangles that do not overlap and stay near square, and the skipping of empty,
 * non-positive, NaN and cyclic input.
 */
using System.Collections.Generic;
using System.Linq;
using LiveChartsCore.Defaults;
using LiveChartsCore.Kernel;
using Xunit;

namespace LiveChartsCore.Tests.Treemap;

public class TreemapLayoutTests
{
    /// <summary>
    /// Builds entries using each node's Value as its weight and its Children as the nesting.
    /// </summary>
    private static List<TreemapEntry<TreemapNode>> Build(params TreemapNode[] roots) =>
        TreemapLayout.BuildTree(roots, n => n.Value, n => n.Children);

    [Fact]
    public void Areas_follow_values_and_children_nest_inside_the_padding()
    {
        var a = new TreemapNode("a", new TreemapNode("a1", 6), new TreemapNode("a2", 3), new TreemapNode("a3", 1));
        var b = new TreemapNode("b", 5);
        var c = new TreemapNode("c", 5);
        a.Value = 1000; // ignored: a parent weighs its children
        var all = Build(a, b, c);
        Assert.Equal(["a", "a1", "a2", "a3", "b", "c"], all.Select(e => e.Model.Name));
        // a weighs its children 6 + 3 + 1 = 10, not its own 1000.
        Assert.Equal(10, all[0].Weight);

        // The roots total 10 + 5 + 5 = 20, so a should get 10/20 of the 400 by 200 box, which is
        // 40000. The last two arguments, 4 and 12, act as a padding on every side and an extra
        // band at the top.
        TreemapLayout.Arrange(all.Where(e => e.Parent is null), 0, 0, 400, 200, 4, 12);
        foreach (var e in all.Where(e => e.Parent is null)) Assert.Equal(e.Weight / 20 * 400 * 200, e.Width * e.Height, 6);
        // The space left for a's children is its box less 4 on each side, and less another 12 at
        // the top.
        var inner = (all[0].Width - 8) * (all[0].Height - 8 - 12);
        foreach (var child in all[0].Children)
        {
            // For example, a1 with 6 of a's 10 gets 60% of that inner area.
            Assert.Equal(child.Weight / 10 * inner, child.Width * child.Height, 6);
            Assert.InRange(child.X, all[0].X + 4 - 1e-9, all[0].X + all[0].Width - 4 - child.Width + 1e-9);
            // Children start at least 4 + 12 = 16 below the parent's top edge.
            Assert.InRange(child.Y, all[0].Y + 16 - 1e-9, all[0].Y + all[0].Height - 4 - child.Height + 1e-9);
        }
    }

    [Fact]
    public void Squarify_keeps_rectangles_apart_and_close_to_square()
    {
        // The weights sum to 24, and together they must fill the whole 600 by 400 area.
        var weights = new double[] { 6, 6, 4, 3, 2, 2, 1 };
        var rects = TreemapLayout.Squarify(weights, 0, 0, 600, 400);
        Assert.Equal(600 * 400, rects.Sum(r => r.Width * r.Height), 6);
        for (var i = 0; i < rects.Length; i++)
            for (var j = i + 1; j < rects.Length; j++)
            {
                var (p, q) = (rects[i], rects[j]);
                var overlap = System.Math.Min(p.X + p.Width, q.X + q.Width) - System.Math.Max(p.X, q.X) > 1e-6
                    && System.Math.Min(p.Y + p.Height, q.Y + q.Height) - System.Math.Max(p.Y, q.Y) > 1e-6;
                Assert.False(overlap);
            }
        // No rectangle may be more than three times as long as it is wide.
        Assert.All(rects, r => Assert.InRange(System.Math.Max(r.Width / r.Height, r.Height / r.Width), 1, 3));
    }

    [Fact]
    public void Empty_zero_negative_and_cyclic_nodes_are_skipped()
    {
        // With no roots the result is an empty list.
        Assert.Empty(Build());
        var loop = new TreemapNode("loop", new TreemapNode("x", 2));
        loop.Children.Add(loop); // a cycle: skipped below itself
        var zeroParent = new TreemapNode("z", new TreemapNode("z1", 0), new TreemapNode("z2", -3));
        // The zero, negative and NaN roots are dropped. z has only non-positive children, so it
        // weighs nothing and is dropped as well.
        var all = Build(new TreemapNode("zero", 0), new TreemapNode("neg", -1), new TreemapNode("nan", double.NaN), zeroParent, loop);
        // loop keeps only x, because its reference to itself is skipped, so its weight is x's 2.
        Assert.Equal(["loop", "x"], all.Select(e => e.Model.Name));
        Assert.Equal(2, all[0].Weight);

        var none = TreemapLayout.Squarify([], 0, 0, 10, 10);
        Assert.Empty(none);
        // A zero-width area gives only rectangles of zero area.
        Assert.All(TreemapLayout.Squarify([1, 2], 0, 0, 0, 10), r => Assert.Equal(0, r.Width * r.Height));
    }
}
