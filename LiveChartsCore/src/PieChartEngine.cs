using System;
using System.Collections.Generic;
using System.Linq;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.Motion;

namespace LiveChartsCore;

/// <summary>
/// The engine of a pie chart. The values of its pie series are laid around one circle in order:
/// index by index, and at each index series by series, so one series with several values draws
/// one slice per value and several series with one value each draw one slice per series. Each
/// slice spans an angle proportional to its value over <see cref="IPieChartView.MaxValue"/> (the sum of
/// the values when null), starting at <see cref="IPieChartView.InitialRotation"/> and spanning at most
/// <see cref="IPieChartView.MaxAngle"/> degrees. Series marked as fill series (gauge backgrounds) do not
/// stack: each of their points spans the whole angle.
/// </summary>
public class PieChartEngine : Chart
{
    private readonly Dictionary<(ISeries, int), StackedValue> _stacks = [];

    /// <summary>Initializes the engine of a pie chart view drawing on a canvas.</summary>
    public PieChartEngine(IPieChartView view, CoreMotionCanvas canvas) : base(view, canvas) { }

    /// <summary>Gets the centre of the pie, in pixels.</summary>
    public LvcPoint Center { get; private set; }

    /// <summary>Gets the outer radius of the pie, in pixels, leaving room for the largest pushout.</summary>
    public float Radius { get; private set; }

    /// <summary>Gets the sum of the stacked values at the last measure.</summary>
    public double Total { get; private set; }

    /// <summary>Gets the value of a full pie at the last measure.</summary>
    public double MaxValue { get; private set; }

    /// <summary>Gets the value angles of series relative to the min value start at.</summary>
    public double MinValue { get; private set; }

    /// <summary>Gets the angle, in degrees, the pie starts at.</summary>
    public double InitialRotation { get; private set; }

    /// <summary>Gets the degrees a full pie spans.</summary>
    public double MaxAngle { get; private set; }

    /// <summary>
    /// Gets where a point of a series stands among the stacked values: its start and end value,
    /// and the total. Points the chart did not stack (fill series, unknown points) span nothing.
    /// </summary>
    public StackedValue GetStackedValue(ISeries series, int index) =>
        _stacks.TryGetValue((series, index), out var s) ? s : new StackedValue { Total = Total };

    /// <summary>
    /// Gets the angle, in degrees from <see cref="InitialRotation"/>, of a value: its share of the
    /// range from 0 (from <see cref="MinValue"/> when <paramref name="relativeToMinValue"/>) to
    /// <see cref="MaxValue"/> times <see cref="MaxAngle"/>, kept inside 0 and <see cref="MaxAngle"/>.
    /// </summary>
    public double GetAngle(double value, bool relativeToMinValue)
    {
        var min = relativeToMinValue ? MinValue : 0d;
        var range = MaxValue - min;
        if (range <= 0 || double.IsNaN(range)) return 0;
        var share = (value - min) / range;
        return Math.Clamp(share, 0, 1) * MaxAngle;
    }

    /// <inheritdoc/>
    protected override void Measure()
    {
        var view = (IPieChartView)View;
        Series = ReadSeries();
        VisualElements = ReadVisualElements();

        InitialRotation = view.InitialRotation;
        MaxAngle = view.MaxAngle;
        MinValue = view.MinValue;
        Stack();
        MaxValue = view.MaxValue ?? Total;

        var size = ControlSize;
        double left = 0, top = 0, right = 0, bottom = 0;
        if (View.DrawMargin is Margin m)
        {
            if (!Margin.IsAuto(m.Left)) left = m.Left;
            if (!Margin.IsAuto(m.Top)) top = m.Top;
            if (!Margin.IsAuto(m.Right)) right = m.Right;
            if (!Margin.IsAuto(m.Bottom)) bottom = m.Bottom;
        }
        DrawMarginLocation = new LvcPoint((float)left, (float)top);
        DrawMarginSize = new LvcSize(
            (float)Math.Max(0, size.Width - left - right), (float)Math.Max(0, size.Height - top - bottom));

        var maxPushout = Series.OfType<IPieSeries>()
            .Select(s => Math.Max(s.Pushout, s.HoverPushout)).DefaultIfEmpty(0).Max();
        Center = new LvcPoint(
            DrawMarginLocation.X + DrawMarginSize.Width / 2f, DrawMarginLocation.Y + DrawMarginSize.Height / 2f);
        Radius = (float)Math.Max(0, Math.Min(DrawMarginSize.Width, DrawMarginSize.Height) / 2d - maxPushout);

        foreach (var series in Series) series.Invalidate(this);
        foreach (var visual in VisualElements) visual.Invalidate(this);
    }

    private void Stack()
    {
        _stacks.Clear();
        var stacked = Series.OfType<IPieSeries>().Where(s => !s.IsFillSeries).ToArray();
        var points = stacked.Select(s => s.Fetch(this).ToArray()).ToArray();
        var count = points.Length == 0 ? 0 : points.Max(p => p.Length == 0 ? 0 : p.Max(x => x.Index) + 1);

        var byIndex = points.Select(p => p.Where(x => !x.IsEmpty).GroupBy(x => x.Index)
            .ToDictionary(g => g.Key, g => g.Sum(x => Math.Max(0, x.PrimaryValue)))).ToArray();

        var cumulative = 0d;
        var created = new List<StackedValue>();
        for (var i = 0; i < count; i++)
        {
            for (var s = 0; s < stacked.Length; s++)
            {
                var value = byIndex[s].TryGetValue(i, out var v) ? v : 0d;
                var stack = new StackedValue { Start = cumulative, End = cumulative + value };
                cumulative += value;
                _stacks[(stacked[s], i)] = stack;
                created.Add(stack);
            }
        }
        Total = cumulative;
        foreach (var stack in created) stack.Total = cumulative;
    }
}
