using System;
using System.Collections.Generic;
using System.Linq;
using LiveChartsCore.Defaults;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.Painting;

namespace LiveChartsCore;

/// <summary>
/// A treemap series: its values are the root nodes; each node is a rectangle whose area is in
/// proportion to its weight (<see cref="ValueMapper"/> for a leaf, the sum of its
/// <see cref="ChildrenMapper"/> children for a parent), squarified, with its children nested inside
/// it. Labels (from <see cref="LabelMapper"/>) stand at each rectangle's top-left corner and draw
/// whenever <see cref="Series{TModel, TVisual, TLabel}.DataLabelsPaint"/> is set; a parent keeps a
/// header row for its label above its children. See <see cref="TreemapLayout"/> for how empty,
/// zero, negative and cyclic inputs are treated.
/// </summary>
/// <typeparam name="TModel">The type of the nodes.</typeparam>
/// <typeparam name="TVisual">The rectangle drawn for a node.</typeparam>
/// <typeparam name="TLabel">The label drawn for a node.</typeparam>
public abstract class CoreTreemapSeries<TModel, TVisual, TLabel> : Series<TModel, TVisual, TLabel>, ITreemapSeries
    where TModel : class
    where TVisual : BoundedDrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
{
    private const float LabelInset = 4f;
    private readonly Dictionary<IChartView, Dictionary<TModel, (ChartPoint Point, int Depth)>> _points = [];
    private readonly List<Paint> _depthFills = [];
    private readonly List<Paint> _depthStrokes = [];
    private Paint? _depthPaintsFill, _depthPaintsStroke;
    private Paint? _fill = Paint.Default;
    private Paint? _stroke = Paint.Default;
    private Paint? _themeFill, _themeStroke;
    private double _padding = 4;
    private double _cornerRadius;
    private LvcRectangle _assignedRectangle = LvcRectangle.Empty;
    private Func<TModel, double>? _valueMapper;
    private Func<TModel, IEnumerable<TModel>>? _childrenMapper;
    private Func<TModel, string?>? _labelMapper;
    private Func<ChartPoint<TModel, TVisual, TLabel>, string>? _toolTipLabelFormatter;

    /// <summary>Initializes a treemap series.</summary>
    protected CoreTreemapSeries() : base(SeriesProperties.Treemap | SeriesProperties.Solid) { }

    /// <summary>Gets or sets the paint of the rectangles; the default colors each top node (and, lighter, its subtree) from the theme.</summary>
    public Paint? Fill { get => _fill; set => SetPaintProperty(ref _fill, value); }

    /// <summary>Gets or sets the outline of the rectangles; the default is a thin white line.</summary>
    public Paint? Stroke { get => _stroke; set => SetPaintProperty(ref _stroke, value, PaintStyle.Stroke); }

    /// <summary>Gets or sets the space between a rectangle's edges and its children, in pixels.</summary>
    public double Padding { get => _padding; set => SetProperty(ref _padding, value); }

    /// <summary>Gets or sets the corner radius of the rectangles.</summary>
    public double CornerRadius { get => _cornerRadius; set => SetProperty(ref _cornerRadius, value); }

    /// <summary>Gets or sets the rectangle the series fills; empty fills the chart's plot area.</summary>
    public LvcRectangle AssignedRectangle { get => _assignedRectangle; set => SetProperty(ref _assignedRectangle, value); }

    /// <summary>Gets or sets the value of a leaf; null reads a <see cref="TreemapNode"/>'s value or a number.</summary>
    public Func<TModel, double>? ValueMapper { get => _valueMapper; set => SetProperty(ref _valueMapper, value); }

    /// <summary>Gets or sets the children of a node; null reads a <see cref="TreemapNode"/>'s children.</summary>
    public Func<TModel, IEnumerable<TModel>>? ChildrenMapper { get => _childrenMapper; set => SetProperty(ref _childrenMapper, value); }

    /// <summary>Gets or sets the label of a node; null uses the node's text (a <see cref="TreemapNode"/>'s name).</summary>
    public Func<TModel, string?>? LabelMapper { get => _labelMapper; set => SetProperty(ref _labelMapper, value); }

    /// <summary>Gets or sets the tooltip text of a node; null shows its label and weight.</summary>
    public Func<ChartPoint<TModel, TVisual, TLabel>, string>? ToolTipLabelFormatter
    {
        get => _toolTipLabelFormatter;
        set => SetProperty(ref _toolTipLabelFormatter, value);
    }

    /// <inheritdoc/>
    Func<ChartPoint, string>? ITreemapSeries.TooltipLabelFormatter
    {
        get => _toolTipLabelFormatter is null ? null
            : _toolTipLabelFormatter is Func<ChartPoint, string> untyped ? untyped
            : p => _toolTipLabelFormatter(ConvertToTypedChartPoint(p));
        set => ToolTipLabelFormatter = value;
    }

    /// <summary>Gets the weight of the whole tree: the sum of the top nodes' weights.</summary>
    public double GetTotalWeight() => BuildTree().Where(e => e.Parent is null).Sum(e => e.Weight);

    /// <summary>Gets the points of every node of the tree (parents before children), made once per node and chart.</summary>
    public override IEnumerable<ChartPoint> Fetch(Chart chart) => FetchEntries(chart).Select(t => t.Point).ToArray();

    /// <summary>Finds the innermost node under the pointer.</summary>
    public override IEnumerable<ChartPoint> FindHitPoints(Chart chart, LvcPoint pointerPosition, FindingStrategy strategy, FindPointFor findPointFor)
    {
        if (!_points.TryGetValue(chart.View, out var points)) return [];
        var hit = points.Values
            .Where(t => t.Point.Context.HoverArea?.IsPointerOver(pointerPosition, FindingStrategy.CompareAll) ?? false)
            .OrderByDescending(t => t.Depth)
            .Select(t => t.Point)
            .FirstOrDefault();
        return hit is null ? [] : [hit];
    }

    /// <inheritdoc/>
    public override void Invalidate(Chart chart)
    {
        var entries = FetchEntries(chart);
        var area = AssignedRectangle.IsEmpty || AssignedRectangle.Width <= 0 || AssignedRectangle.Height <= 0
            ? new LvcRectangle(chart.DrawMarginLocation, chart.DrawMarginSize)
            : AssignedRectangle;
        var fill = ThemedPaint.Resolve(chart, _fill, ref _themeFill, SeriesColor, PaintStyle.Fill);
        var stroke = ThemedPaint.Resolve(chart, _stroke, ref _themeStroke, new LvcColor(255, 255, 255), PaintStyle.Stroke);
        var labelsPaint = ResolveDataLabelsPaint();
        var clip = new LvcRectangle(chart.DrawMarginLocation, chart.DrawMarginSize);
        var maxDepth = entries.Count == 0 ? 0 : entries.Max(t => t.Entry.Depth);
        var depthPaints = PaintsByDepth(chart, fill, stroke, maxDepth, clip);
        RegisterPaint(chart, labelsPaint, ZIndex + 1000, clip);

        var header = labelsPaint is null ? 0 : DataLabelsSize * 1.5;
        TreemapLayout.Arrange(entries.Select(t => t.Entry).Where(e => e.Parent is null), area.X, area.Y, area.Width, area.Height, Math.Max(0, Padding), header);

        var themed = ReferenceEquals(_fill, Paint.Default);
        var roots = entries.Where(t => t.Entry.Parent is null).Select(t => t.Entry).ToList();
        var drawn = new HashSet<ChartPoint>();
        foreach (var (entry, point) in entries)
        {
            if (entry.Width <= 0 || entry.Height <= 0) continue;
            var (x, y, w, h) = ((float)entry.X, (float)entry.Y, (float)entry.Width, (float)entry.Height);
            var created = point.Context.Visual is not TVisual;
            var visual = point.Context.Visual as TVisual;
            if (visual is null)
            {
                visual = new TVisual { X = x + w / 2, Y = y + h / 2, Width = 0, Height = 0 };
                SetAnimation(chart, visual);
                visual.CompleteTransition();
            }
            visual.X = x;
            visual.Y = y;
            visual.Width = w;
            visual.Height = h;
            if (visual is IColoredGeometry colored)
                colored.Color = themed ? Lighten(LiveCharts.GetSeriesColor(roots.IndexOf(RootOf(entry))), entry.Depth) : LvcColor.Empty;
            SetCornerRadius(visual, (float)CornerRadius);
            AddToPaint(chart, depthPaints[entry.Depth].Fill, visual);
            AddToPaint(chart, depthPaints[entry.Depth].Stroke, visual);
            point.Context.Visual = visual;
            point.Context.HoverArea = (point.Context.HoverArea as RectangleHoverArea ?? new RectangleHoverArea()).SetDimensions(x, y, w, h);

            var fits = w > DataLabelsSize * 2 && h > DataLabelsSize * 1.2;
            if (labelsPaint is not null && fits)
            {
                var label = point.Context.Label as TLabel;
                if (label is null)
                {
                    label = new TLabel { X = x + LabelInset, Y = y + LabelInset };
                    SetAnimation(chart, label);
                    label.CompleteTransition();
                }
                label.Text = DataLabelsFormatter is not null ? DataLabelsFormatter(ConvertToTypedChartPoint(point)) : GetNodeText(point);
                label.TextSize = (float)DataLabelsSize;
                label.HorizontalAlign = Align.Start;
                label.VerticalAlign = Align.Start;
                label.X = x + LabelInset;
                label.Y = y + LabelInset;
                label.ClippingBounds = new LvcRectangle(new LvcPoint(x, y), new LvcSize(w, h));
                point.Context.Label = label;
                AddToPaint(chart, labelsPaint, label);
            }
            else if (point.Context.Label is IDrawnElement oldLabel)
            {
                labelsPaint?.RemoveGeometryFromPaintTask(chart.Canvas, oldLabel);
                point.Context.Label = null;
            }

            OnPointMeasured(point, created);
            _ = drawn.Add(point);
        }
        RemoveStalePoints(chart, drawn);
    }

    /// <summary>Gets the tooltip text of a node: the formatter's, or its label and weight.</summary>
    public override string? GetPrimaryToolTipText(ChartPoint point) =>
        ToolTipLabelFormatter is not null
            ? ToolTipLabelFormatter(ConvertToTypedChartPoint(point))
            : $"{GetNodeText(point)}: {FormatValue(point.Coordinate.PrimaryValue)}";

    /// <summary>Gets the label of a node.</summary>
    public override string? GetSecondaryToolTipText(ChartPoint point) => GetNodeText(point);

    /// <summary>Gets the label of a node.</summary>
    public override string? GetDataLabelText(ChartPoint point) =>
        DataLabelsFormatter is not null ? DataLabelsFormatter(ConvertToTypedChartPoint(point)) : GetNodeText(point);

    /// <inheritdoc/>
    public override void SoftDeleteOrDispose(IChartView chart)
    {
        base.SoftDeleteOrDispose(chart);
        _ = _points.Remove(chart);
    }

    /// <inheritdoc/>
    public override void RemoveFromUI(Chart chart)
    {
        base.RemoveFromUI(chart);
        _ = _points.Remove(chart.View);
    }

    /// <summary>Gives a rectangle its corner radius (when the visual has corners).</summary>
    protected abstract void SetCornerRadius(TVisual visual, float radius);

    /// <inheritdoc/>
    protected override Paint? GetMiniatureFill() => ReferenceEquals(_fill, Paint.Default) ? _themeFill : _fill;

    /// <inheritdoc/>
    protected override Paint? GetMiniatureStroke() => ReferenceEquals(_stroke, Paint.Default) ? _themeStroke : _stroke;

    /// <inheritdoc/>
    protected internal override Paint?[] GetPaintTasks() =>
        [.. base.GetPaintTasks(), _fill, _stroke, _themeFill, _themeStroke, .. _depthFills, .. _depthStrokes];

    private List<TreemapEntry<TModel>> BuildTree()
    {
        var roots = Values?.OfType<TModel>() ?? [];
        return TreemapLayout.BuildTree(roots, ValueOf, ChildrenOf);
    }

    private double ValueOf(TModel model) => ValueMapper is not null ? ValueMapper(model) : model switch
    {
        TreemapNode node => node.Value,
        IConvertible number when number is not string => number.ToDouble(null),
        _ => 0
    };

    private IEnumerable<TModel>? ChildrenOf(TModel model) =>
        ChildrenMapper is not null ? ChildrenMapper(model) : (model as TreemapNode)?.Children.OfType<TModel>();

    private List<(TreemapEntry<TModel> Entry, ChartPoint Point)> FetchEntries(Chart chart)
    {
        if (!_points.TryGetValue(chart.View, out var points))
            _points[chart.View] = points = new(ReferenceEqualityComparer.Instance);
        var entries = BuildTree();
        var result = new List<(TreemapEntry<TModel>, ChartPoint)>();
        var seen = new HashSet<TModel>(ReferenceEqualityComparer.Instance);
        for (var i = 0; i < entries.Count; i++)
        {
            var entry = entries[i];
            if (!seen.Add(entry.Model)) continue; // a node met twice is drawn once
            var point = points.TryGetValue(entry.Model, out var known) ? known.Point : new ChartPoint(chart.View, this, entry.Model, i);
            point.Context.Index = i;
            point.Coordinate = new Coordinate(i, entry.Weight);
            points[entry.Model] = (point, entry.Depth);
            result.Add((entry, point));
        }
        foreach (var gone in points.Keys.Where(k => !seen.Contains(k)).ToArray()) _ = points.Remove(gone);
        return result;
    }

    // children draw over their parents: below the top level each depth draws with its own clone of
    // the fill and the stroke, in depth order
    private List<(Paint? Fill, Paint? Stroke)> PaintsByDepth(Chart chart, Paint? fill, Paint? stroke, int maxDepth, LvcRectangle clip)
    {
        if (!ReferenceEquals(fill, _depthPaintsFill) || !ReferenceEquals(stroke, _depthPaintsStroke))
        {
            foreach (var p in _depthFills.Concat(_depthStrokes)) chart.Canvas.RemovePaintTask(p);
            _depthFills.Clear();
            _depthStrokes.Clear();
            (_depthPaintsFill, _depthPaintsStroke) = (fill, stroke);
        }
        var result = new List<(Paint?, Paint?)>();
        for (var d = 0; d <= maxDepth; d++)
        {
            var f = ForDepth(fill, _depthFills, d);
            var s = ForDepth(stroke, _depthStrokes, d);
            RegisterPaint(chart, f, ZIndex + d * 0.01, clip);
            RegisterPaint(chart, s, ZIndex + d * 0.01 + 0.005, clip);
            result.Add((f, s));
        }
        return result;
    }

    private static Paint? ForDepth(Paint? source, List<Paint> clones, int depth)
    {
        if (source is null || depth == 0) return source;
        while (clones.Count < depth) clones.Add(source.CloneTask());
        return clones[depth - 1];
    }

    private string GetNodeText(ChartPoint point) =>
        point.Context.DataSource is TModel model ? LabelMapper?.Invoke(model) ?? model.ToString() ?? string.Empty : string.Empty;

    private static TreemapEntry<TModel> RootOf(TreemapEntry<TModel> entry)
    {
        while (entry.Parent is not null) entry = entry.Parent;
        return entry;
    }

    private static LvcColor Lighten(LvcColor color, int depth)
    {
        var t = Math.Min(0.6, depth * 0.2);
        byte Mix(byte c) => (byte)(c + (255 - c) * t);
        return new LvcColor(Mix(color.R), Mix(color.G), Mix(color.B), color.A);
    }
}
