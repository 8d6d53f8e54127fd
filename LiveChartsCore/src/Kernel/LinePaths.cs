using System;
using System.Collections.Generic;
using System.Linq;
using LiveChartsCore.Drawing;
using LiveChartsCore.Measure;
using LiveChartsCore.Motion;

namespace LiveChartsCore.Kernel;

/// <summary>
/// The paths a line-like series (line, step line, polar line) draws on one chart: a fill and a
/// stroke path for each run of points between gaps, and the segments of the paths by id; they are
/// kept across measures, so that they animate from where they were.
/// </summary>
/// <typeparam name="TPath">The path geometry.</typeparam>
internal sealed class LinePaths<TPath> where TPath : BaseVectorGeometry, new()
{
    /// <summary>Gets the fill and stroke paths of each run, in run order.</summary>
    public List<(TPath Fill, TPath Stroke)> Paths { get; } = [];

    /// <summary>Gets or sets the segments of the runs by id (the point index, or ids of the series' own).</summary>
    public Dictionary<int, Segment> Segments { get; set; } = [];

    /// <summary>Gets or sets the segments that close a stacked area back along the series below, by id.</summary>
    public Dictionary<int, Segment> Bottom { get; set; } = [];

    /// <summary>Gets the fill and stroke paths of every run.</summary>
    public IEnumerable<IDrawnElement> Shapes => Paths.SelectMany(p => new IDrawnElement[] { p.Fill, p.Stroke });

    /// <summary>
    /// Gets the fill and stroke paths of a run (made by <paramref name="create"/>, with true for the
    /// fill, when the run is new), shown and emptied of their segments.
    /// </summary>
    public (TPath Fill, TPath Stroke) Show(int run, Func<bool, TPath> create)
    {
        if (run == Paths.Count) Paths.Add((create(true), create(false)));
        var (fill, stroke) = Paths[run];
        foreach (var path in new[] { fill, stroke })
        {
            path.Opacity = 1;
            path.RemoveOnCompleted = false;
            path.Commands.Clear();
        }
        return (fill, stroke);
    }

    /// <summary>Fades away the paths of the runs from <paramref name="count"/> on (they leave the canvas once faded) and forgets them.</summary>
    public void FadeFrom(int count)
    {
        for (var r = Paths.Count - 1; r >= count; r--)
        {
            var (fill, stroke) = Paths[r];
            fill.Opacity = stroke.Opacity = 0;
            fill.RemoveOnCompleted = stroke.RemoveOnCompleted = true;
            Paths.RemoveAt(r);
        }
    }
}

/// <summary>The path-building steps line-like series share.</summary>
internal static class LinePaths
{
    /// <summary>
    /// Splits the points into runs drawn as one path: a gap starts a new run when
    /// <paramref name="enableNullSplitting"/> is on, and is skipped otherwise.
    /// </summary>
    public static List<ChartPoint[]> SplitByGaps(IEnumerable<ChartPoint> points, bool enableNullSplitting)
    {
        var runs = new List<ChartPoint[]>();
        var current = new List<ChartPoint>();
        foreach (var point in points)
        {
            if (!point.IsEmpty) { current.Add(point); continue; }
            if (!enableNullSplitting || current.Count == 0) continue;
            runs.Add([.. current]);
            current.Clear();
        }
        if (current.Count > 0) runs.Add([.. current]);
        return runs;
    }

    /// <summary>
    /// Creates a path of a cartesian line at the given pivot: an area closes down (or up) to the
    /// pivot, a line stays open; it lands at once and animates from there.
    /// </summary>
    public static TPath CreatePivotPath<TPath>(bool isArea, float pivot, Animation animation)
        where TPath : BaseVectorGeometry, new()
    {
        var path = new TPath
        {
            ClosingMethod = isArea ? VectorClosingMethod.CloseToPivot : VectorClosingMethod.NotClosed,
            IsPivotHorizontal = false,
            Pivot = pivot,
        };
        path.SetTransition(animation);
        path.CompleteTransition();
        return path;
    }

    /// <summary>
    /// Gets the segment of the given id from <paramref name="known"/>, or a new one with all its
    /// points at <paramref name="start"/>, landed there at once, that animates from there.
    /// </summary>
    public static Segment GetSegment(Dictionary<int, Segment> known, int id, LvcPoint start, Animation animation)
    {
        if (known.TryGetValue(id, out var segment)) return segment;
        segment = new Segment { Id = id, Xi = start.X, Xm = start.X, Xj = start.X, Yi = start.Y, Ym = start.Y, Yj = start.Y };
        segment.SetTransition(animation);
        segment.CompleteTransition();
        return segment;
    }

    /// <summary>
    /// Sets the hover area of a point of a cartesian line at (x, y): the point's band wide, and as
    /// high as its shape (at least 16 pixels), centred on the point.
    /// </summary>
    public static void SetHoverBand(ChartPoint point, float x, float y, float band, float size)
    {
        var height = Math.Max(size, 16f);
        point.Context.HoverArea = (point.Context.HoverArea as RectangleHoverArea ?? new RectangleHoverArea())
            .SetDimensions(x - band / 2f, y - height / 2f, band, height);
    }

    /// <summary>
    /// Gets the width of a point's hover band: the smallest step between the X pixels of the
    /// points, or the whole scale when there is no step.
    /// </summary>
    public static float GetBandWidth(ChartPoint[] points, Scaler xScaler)
    {
        var xs = points.Where(p => !p.IsEmpty).Select(p => xScaler.ToPixels(p.SecondaryValue)).OrderBy(x => x).ToArray();
        var min = float.MaxValue;
        for (var i = 1; i < xs.Length; i++)
        {
            var d = xs[i] - xs[i - 1];
            if (d > 0 && d < min) min = d;
        }
        return min == float.MaxValue ? Math.Max(Math.Abs(xScaler.MaxPixel - xScaler.MinPixel), 1) : min;
    }
}
