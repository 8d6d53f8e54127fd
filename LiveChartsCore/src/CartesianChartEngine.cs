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
/// The engine of a cartesian chart: it gives each axis the range of the series scaled at it,
/// lays the axes around the plot area (the draw margin) and draws axes, series, sections and
/// visual elements. Series place their points through <see cref="GetScaler"/>.
/// </summary>
public class CartesianChartEngine : Chart
{
    private readonly ICartesianChartView _view;

    /// <summary>Initializes the engine of a cartesian view drawing on a canvas.</summary>
    public CartesianChartEngine(ICartesianChartView view, CoreMotionCanvas canvas) : base(view, canvas) => _view = view;

    /// <summary>Gets the X axes at the last measure (unwrapped).</summary>
    public ICartesianAxis[] XAxes { get; private set; } = [];

    /// <summary>Gets the Y axes at the last measure (unwrapped).</summary>
    public ICartesianAxis[] YAxes { get; private set; } = [];

    /// <summary>Gets the visible sections at the last measure (unwrapped).</summary>
    public ChartElement[] Sections { get; private set; } = [];

    /// <summary>Gets the stacks of the stacked series at the current measure (made anew at each measure).</summary>
    public Stacker Stacker { get; private set; } = new();

    /// <summary>
    /// Gets where a bar-like series (bars, boxes) stands in the band of an index: its position and
    /// the number of positions the band is split into. The visible series of the same kind and
    /// orientation share the band in series order; stacked series of one stack group take one
    /// position together; a bar series that ignores the bar position takes the whole band.
    /// </summary>
    public (int Position, int Count) GetBarPosition(ISeries series)
    {
        if (series is IBarSeries { IgnoresBarPosition: true }) return (0, 1);
        var kind = BarKind(series.SeriesProperties);
        var slots = new List<object>();
        var position = 0;
        foreach (var s in Series)
        {
            if (kind == 0 || BarKind(s.SeriesProperties) != kind || s is IBarSeries { IgnoresBarPosition: true }) continue;
            object slot = s.SeriesProperties.HasFlag(SeriesProperties.Stacked) ? s.GetStackGroup() : s;
            var index = slots.IndexOf(slot);
            if (index < 0) { slots.Add(slot); index = slots.Count - 1; }
            if (ReferenceEquals(s, series)) position = index;
        }
        return (position, Math.Max(slots.Count, 1));
    }

    /// <summary>Gets the X axis a series scales at (its <see cref="ICartesianSeries.ScalesXAt"/>, the first one when out of range).</summary>
    public ICartesianAxis GetXAxis(ICartesianSeries series) => Pick(XAxes, series.ScalesXAt);

    /// <summary>Gets the Y axis a series scales at (its <see cref="ICartesianSeries.ScalesYAt"/>, the first one when out of range).</summary>
    public ICartesianAxis GetYAxis(ICartesianSeries series) => Pick(YAxes, series.ScalesYAt);

    /// <summary>
    /// Gets the scaler that turns values of an axis into pixels of the current draw margin: X grows
    /// to the right and Y upwards (the other way when the axis is inverted); a logarithmic axis scales
    /// the logarithm of the values.
    /// </summary>
    public Scaler GetScaler(ICartesianAxis axis)
    {
        var a = (ICartesianAxis)axis.ChartElementSource;
        var limits = a.GetLimits();
        var isX = a.Orientation == AxisOrientation.X ||
            (a.Orientation == AxisOrientation.Unknown && Array.IndexOf(XAxes, a) >= 0);
        float p0, p1;
        if (isX) (p0, p1) = (DrawMarginLocation.X, DrawMarginLocation.X + DrawMarginSize.Width);
        else (p0, p1) = (DrawMarginLocation.Y + DrawMarginSize.Height, DrawMarginLocation.Y);
        if (a.IsInverted) (p0, p1) = (p1, p0);
        return new Scaler(p0, p1, limits.Min, limits.Max, (a as ICoreAxis)?.LogBase);
    }

    /// <inheritdoc/>
    protected override void Measure()
    {
        Series = ReadSeries();
        Stacker = new Stacker();
        VisualElements = ReadVisualElements();
        XAxes = _view.XAxes?.Select(a => (ICartesianAxis)a.ChartElementSource).ToArray() ?? [];
        YAxes = _view.YAxes?.Select(a => (ICartesianAxis)a.ChartElementSource).ToArray() ?? [];
        Sections = _view.Sections?.Select(s => s.ChartElementSource).Where(s => s.IsVisible).ToArray() ?? [];

        foreach (var x in XAxes) x.OnMeasureStarted(this, AxisOrientation.X);
        foreach (var y in YAxes) y.OnMeasureStarted(this, AxisOrientation.Y);

        var canDraw = XAxes.Length > 0 && YAxes.Length > 0;
        if (canDraw)
        {
            foreach (var series in Series.OfType<ICartesianSeries>())
            {
                var x = GetXAxis(series);
                var y = GetYAxis(series);
                var bounds = series.GetBounds(this, x, y);
                if (!bounds.HasData) continue;
                var b = bounds.Bounds;
                x.DataBounds.AppendValue(b.SecondaryBounds);
                x.VisibleDataBounds.AppendValue(b.VisibleSecondaryBounds.IsEmpty ? b.SecondaryBounds : b.VisibleSecondaryBounds);
                y.DataBounds.AppendValue(b.PrimaryBounds);
                y.VisibleDataBounds.AppendValue(b.VisiblePrimaryBounds.IsEmpty ? b.PrimaryBounds : b.VisiblePrimaryBounds);
            }
        }

        Layout();

        if (canDraw)
        {
            foreach (var axis in XAxes.Concat(YAxes).Where(a => a.IsVisible)) axis.Invalidate(this);
            foreach (var series in Series.OrderBy(s => s.ZIndex)) series.Invalidate(this);
        }
        foreach (var section in Sections) section.Invalidate(this);
        foreach (var visual in VisualElements) visual.Invalidate(this);
    }

    /// <inheritdoc/>
    protected override IEnumerable<ChartElement> GetMeasuredElements() =>
        XAxes.Concat(YAxes).Where(a => a.IsVisible).Select(a => a.ChartElementSource).Concat(Sections);

    /// <summary>Column-like series compare only X, row-like series only Y; any other mix compares both.</summary>
    protected override FindingStrategy ResolveFindingStrategy()
    {
        var kinds = Series.OfType<ICartesianSeries>().Select(s => s.SeriesProperties).ToArray();
        if (kinds.Length == 0 || !kinds.All(k => k.HasFlag(SeriesProperties.Bar))) return FindingStrategy.CompareAll;
        if (kinds.All(k => k.HasFlag(SeriesProperties.PrimaryAxisVerticalOrientation))) return FindingStrategy.CompareOnlyX;
        if (kinds.All(k => k.HasFlag(SeriesProperties.PrimaryAxisHorizontalOrientation))) return FindingStrategy.CompareOnlyY;
        return FindingStrategy.CompareAll;
    }

    /// <summary>Moves the axes' crosshairs to the pointer.</summary>
    protected override void OnPointerMoved(LvcPoint pointer)
    {
        foreach (var axis in XAxes.Concat(YAxes).Where(a => a.IsVisible)) axis.InvalidateCrosshair(this, pointer);
    }

    /// <summary>Hides the axes' crosshairs.</summary>
    protected override void OnPointerLeft()
    {
        foreach (var axis in XAxes.Concat(YAxes).Where(a => a.IsVisible)) axis.ClearCrosshair(this);
    }

    // The draw margin: each side given by the view's DrawMargin, or (Auto) the bands of the axes
    // standing there, stacked outwards (labels, then name), and at least half the widest label of
    // the axes running along it, so edge labels are not cut. Then each axis learns where it stands.
    private void Layout()
    {
        var visibleX = XAxes.Where(a => a.IsVisible).ToArray();
        var visibleY = YAxes.Where(a => a.IsVisible).ToArray();
        var bands = new Dictionary<ICartesianAxis, (LvcSize Labels, LvcSize Name, float Band, float Offset)>();
        float left = 0, top = 0, right = 0, bottom = 0, halfLabelW = 0, halfLabelH = 0;

        foreach (var x in visibleX)
        {
            var labels = x.GetPossibleSize(this);
            var name = x.GetNameLabelSize(this);
            var band = IsInLine(x) ? Math.Max(labels.Height, name.Height) : labels.Height + name.Height;
            var start = x.Position == AxisPosition.Start;
            bands[x] = (labels, name, band, start ? bottom : top);
            if (start) bottom += band; else top += band;
            halfLabelW = Math.Max(halfLabelW, x.PossibleMaxLabelSize.Width / 2);
        }
        foreach (var y in visibleY)
        {
            var labels = y.GetPossibleSize(this);
            var name = y.GetNameLabelSize(this);
            var band = IsInLine(y) ? Math.Max(labels.Width, name.Width) : labels.Width + name.Width;
            var start = y.Position == AxisPosition.Start;
            bands[y] = (labels, name, band, start ? left : right);
            if (start) left += band; else right += band;
            halfLabelH = Math.Max(halfLabelH, y.PossibleMaxLabelSize.Height / 2);
        }

        var margin = View.DrawMargin;
        var ml = Side(margin?.Left, Math.Max(left, visibleX.Length > 0 ? halfLabelW : 0));
        var mr = Side(margin?.Right, Math.Max(right, visibleX.Length > 0 ? halfLabelW : 0));
        var mt = Side(margin?.Top, Math.Max(top, visibleY.Length > 0 ? halfLabelH : 0));
        var mb = Side(margin?.Bottom, Math.Max(bottom, visibleY.Length > 0 ? halfLabelH : 0));
        DrawMarginLocation = new LvcPoint(ml, mt);
        DrawMarginSize = new LvcSize(Math.Max(0, ControlSize.Width - ml - mr), Math.Max(0, ControlSize.Height - mt - mb));
        var w = DrawMarginSize.Width;
        var h = DrawMarginSize.Height;

        foreach (var x in visibleX)
        {
            var (labels, name, band, offset) = bands[x];
            var start = x.Position == AxisPosition.Start;
            x.Xo = ml;
            x.Yo = start ? mt + h + offset : mt - offset;
            x.Size = new LvcSize(w, band);
            var labelsTop = start ? x.Yo : x.Yo - labels.Height;
            x.LabelsDesiredSize = new LvcRectangle(new LvcPoint(ml, labelsTop), new LvcSize(w, labels.Height));
            var nameTop = IsInLine(x) ? labelsTop : start ? x.Yo + labels.Height : x.Yo - labels.Height - name.Height;
            x.NameDesiredSize = new LvcRectangle(new LvcPoint(ml, nameTop), name);
        }
        foreach (var y in visibleY)
        {
            var (labels, name, band, offset) = bands[y];
            var start = y.Position == AxisPosition.Start;
            y.Xo = start ? ml - offset : ml + w + offset;
            y.Yo = mt;
            y.Size = new LvcSize(band, h);
            var labelsLeft = start ? y.Xo - labels.Width : y.Xo;
            y.LabelsDesiredSize = new LvcRectangle(new LvcPoint(labelsLeft, mt), new LvcSize(labels.Width, h));
            var nameLeft = IsInLine(y) ? labelsLeft : start ? y.Xo - labels.Width - name.Width : y.Xo + labels.Width;
            y.NameDesiredSize = new LvcRectangle(new LvcPoint(nameLeft, mt), name);
        }
    }

    private static SeriesProperties BarKind(SeriesProperties p) =>
        (p & (SeriesProperties.Bar | SeriesProperties.BoxSeries)) == 0 ? 0
        : p & (SeriesProperties.Bar | SeriesProperties.BoxSeries | SeriesProperties.PrimaryAxisHorizontalOrientation | SeriesProperties.PrimaryAxisVerticalOrientation);

    private static bool IsInLine(ICartesianAxis axis) =>
        axis.ChartElementSource is ICoreAxis { InLineNamePlacement: true };

    private static float Side(double? side, float measured) =>
        side is double s && !Margin.IsAuto(s) ? (float)s : measured;

    private static ICartesianAxis Pick(ICartesianAxis[] axes, int index) =>
        axes.Length == 0
            ? throw new InvalidOperationException("The chart has no axis in this dimension.")
            : axes[index >= 0 && index < axes.Length ? index : 0];
}
