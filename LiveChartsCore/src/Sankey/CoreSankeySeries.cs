using System;
using System.Collections.Generic;
using System.Linq;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.Painting;

namespace LiveChartsCore;

/// <summary>
/// A sankey series: its values are the nodes, <see cref="Links"/> the flows between them. In the
/// <see cref="SankeyLayoutKind.Cartesian"/> layout the nodes are bars (<typeparamref name="TVisual"/>)
/// in columns joined by ribbons; in the <see cref="SankeyLayoutKind.Arc"/> and
/// <see cref="SankeyLayoutKind.PolarArc"/> layouts they are arc segments joined by chord ribbons. Node labels draw at <see cref="NodeLabelPosition"/> with
/// the data labels paint (whatever <see cref="Series{TModel, TVisual, TLabel}.ShowDataLabels"/> says).
/// See <see cref="SankeyLayout"/> for how links naming unknown nodes, cycles and empty or zero flows
/// are treated.
/// </summary>
/// <typeparam name="TModel">The type of the nodes.</typeparam>
/// <typeparam name="TVisual">The bar drawn for a node in the column layout.</typeparam>
/// <typeparam name="TLabel">The label drawn for a node.</typeparam>
public abstract class CoreSankeySeries<TModel, TVisual, TLabel> : Series<TModel, TVisual, TLabel>, ISankeySeries
    where TModel : class
    where TVisual : BoundedDrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
{
    private const float LabelGap = 6f;
    private readonly Dictionary<IChartView, Dictionary<SankeyLink<TModel>, DrawnGeometry>> _linkShapes = [];
    private readonly Dictionary<TModel, double> _flows = new(ReferenceEqualityComparer.Instance);
    private Paint? _fill = Paint.Default;
    private Paint? _stroke;
    private Paint? _linkFill = Paint.Default;
    private Paint? _themeFill, _themeStroke, _themeLinkFill;
    private double _nodeWidth = 20;
    private double _nodePadding = 10;
    private double _nodeCornerRadius;
    private int _layoutIterations = 32;
    private SankeyLabelPosition _nodeLabelPosition = SankeyLabelPosition.Outside;
    private SankeyLayoutKind _layout = SankeyLayoutKind.Cartesian;
    private double _arcSpanDegrees = 180;
    private Func<TModel, LvcColor>? _nodeColorMapper;
    private Func<SankeyLink<TModel>, LvcColor>? _linkColorMapper;
    private IEnumerable<SankeyLink<TModel>>? _links;
    private Func<TModel, string>? _labelMapper;
    private Func<ChartPoint<TModel, TVisual, TLabel>, string>? _toolTipLabelFormatter;

    /// <summary>Initializes a sankey series.</summary>
    protected CoreSankeySeries() : base(SeriesProperties.Sankey | SeriesProperties.Solid) { }

    /// <summary>Gets or sets the paint of the nodes; the default colors each node from the theme.</summary>
    public Paint? Fill { get => _fill; set => SetPaintProperty(ref _fill, value); }

    /// <summary>Gets or sets the outline of the nodes; null (the default) draws none.</summary>
    public Paint? Stroke { get => _stroke; set => SetPaintProperty(ref _stroke, value, PaintStyle.Stroke); }

    /// <summary>Gets or sets the paint of the links; the default takes each link's source node color, translucent.</summary>
    public Paint? LinkFill { get => _linkFill; set => SetPaintProperty(ref _linkFill, value); }

    /// <summary>Gets or sets the width of the node bars (the thickness of the ring in the arc layouts), in pixels.</summary>
    public double NodeWidth { get => _nodeWidth; set => SetProperty(ref _nodeWidth, value); }

    /// <summary>Gets or sets the space between nodes, in pixels (along the ring in the arc layouts).</summary>
    public double NodePadding { get => _nodePadding; set => SetProperty(ref _nodePadding, value); }

    /// <summary>Gets or sets the corner radius of the nodes.</summary>
    public double NodeCornerRadius { get => _nodeCornerRadius; set => SetProperty(ref _nodeCornerRadius, value); }

    /// <summary>Gets or sets how many times the cartesian layout moves nodes towards their linked nodes to cut crossings.</summary>
    public int LayoutIterations { get => _layoutIterations; set => SetProperty(ref _layoutIterations, value); }

    /// <summary>Gets or sets where the node labels stand.</summary>
    public SankeyLabelPosition NodeLabelPosition { get => _nodeLabelPosition; set => SetProperty(ref _nodeLabelPosition, value); }

    /// <summary>Gets or sets how the nodes are placed.</summary>
    public SankeyLayoutKind Layout { get => _layout; set => SetProperty(ref _layout, value); }

    /// <summary>
    /// Gets or sets the degrees the nodes and the gaps between them span in the
    /// <see cref="SankeyLayoutKind.PolarArc"/> layout (at most 360); the other layouts ignore it.
    /// </summary>
    public double ArcSpanDegrees { get => _arcSpanDegrees; set => SetProperty(ref _arcSpanDegrees, value); }

    /// <summary>Gets or sets the color of a node; null uses <see cref="Fill"/> (or the theme).</summary>
    public Func<TModel, LvcColor>? NodeColorMapper { get => _nodeColorMapper; set => SetProperty(ref _nodeColorMapper, value); }

    /// <summary>Gets or sets the color of a link; null uses <see cref="LinkFill"/> (or the source node's color).</summary>
    public Func<SankeyLink<TModel>, LvcColor>? LinkColorMapper { get => _linkColorMapper; set => SetProperty(ref _linkColorMapper, value); }

    /// <summary>Gets or sets the flows between the nodes.</summary>
    public IEnumerable<SankeyLink<TModel>>? Links { get => _links; set => SetProperty(ref _links, value); }

    /// <summary>Gets or sets the label of a node; null uses the node's text (a <see cref="Defaults.SankeyNode"/>'s name).</summary>
    public Func<TModel, string>? LabelMapper { get => _labelMapper; set => SetProperty(ref _labelMapper, value); }

    /// <summary>Gets or sets the tooltip text of a node; null shows its label and flow.</summary>
    public Func<ChartPoint<TModel, TVisual, TLabel>, string>? ToolTipLabelFormatter
    {
        get => _toolTipLabelFormatter;
        set => SetProperty(ref _toolTipLabelFormatter, value);
    }

    /// <inheritdoc/>
    Func<ChartPoint, string>? ISankeySeries.TooltipLabelFormatter
    {
        get => _toolTipLabelFormatter is null ? null
            : _toolTipLabelFormatter is Func<ChartPoint, string> untyped ? untyped
            : p => _toolTipLabelFormatter(ConvertToTypedChartPoint(p));
        set => ToolTipLabelFormatter = value;
    }

    /// <summary>Maps every node to its index and its flow at the last layout.</summary>
    public override IEnumerable<ChartPoint> Fetch(Chart chart) =>
        DataFactory.Fetch(this, chart, Mapping ?? ((m, i) => new Coordinate(i, _flows.TryGetValue(m, out var f) ? f : 0)));

    /// <inheritdoc/>
    public override void Invalidate(Chart chart)
    {
        var points = Fetch(chart).ToArray();
        var models = points.Select(p => p.Context.DataSource as TModel).ToArray();
        var links = Links?.ToList() ?? [];
        var isColumn = Layout == SankeyLayoutKind.Cartesian;
        var graph = SankeyLayout.BuildGraph<TModel>(models!, links, isColumn);
        _flows.Clear();
        for (var i = 0; i < models.Length; i++)
            if (models[i] is { } model) _flows[model] = graph.Flow(i);

        var clip = new LvcRectangle(chart.DrawMarginLocation, chart.DrawMarginSize);
        var fill = ThemedPaint.Resolve(chart, _fill, ref _themeFill, SeriesColor, PaintStyle.Fill);
        var stroke = ThemedPaint.Resolve(chart, _stroke, ref _themeStroke, SeriesColor, PaintStyle.Stroke);
        var linkFill = ThemedPaint.Resolve(chart, _linkFill, ref _themeLinkFill, SeriesColor, PaintStyle.Fill);
        var labelsPaint = NodeLabelPosition == SankeyLabelPosition.None ? null : ResolveDataLabelsPaint();
        RegisterPaint(chart, linkFill, ZIndex + 0.1, clip);
        RegisterPaint(chart, fill, ZIndex + 0.2, clip);
        RegisterPaint(chart, stroke, ZIndex + 0.3, clip);
        RegisterPaint(chart, labelsPaint, ZIndex + 1000, clip);

        var nodeColors = models
            .Select((m, i) => m is not null && NodeColorMapper is not null ? NodeColorMapper(m)
                : ReferenceEquals(_fill, Paint.Default) ? LiveCharts.GetSeriesColor(i) : LvcColor.Empty)
            .ToArray();
        LvcColor LinkColor(SankeyLink<TModel> link, int source) =>
            LinkColorMapper is not null ? LinkColorMapper(link)
            : ReferenceEquals(_linkFill, Paint.Default) && !nodeColors[source].IsEmpty ? LvcColor.FromArgb(110, nodeColors[source])
            : LvcColor.Empty;

        var labels = new TLabel?[points.Length];
        if (labelsPaint is not null)
            for (var i = 0; i < points.Length; i++)
                if (models[i] is not null) labels[i] = GetLabel(points[i]);

        var drawn = new HashSet<ChartPoint>();
        var shapes = GetLinkShapes(chart.View);
        var keptLinks = new HashSet<SankeyLink<TModel>>(ReferenceEqualityComparer.Instance);
        var origin = chart.DrawMarginLocation;
        var size = chart.DrawMarginSize;

        if (isColumn)
        {
            var layoutLeft = (double)origin.X;
            var layoutWidth = (double)size.Width;
            if (NodeLabelPosition == SankeyLabelPosition.Outside)
            {
                // room for the labels left of the first column and right of the last one
                var preview = SankeyLayout.LayoutColumns(graph, 0, 0, 1, 1, 0, 0, 0);
                var last = preview.ColumnCount - 1;
                float Room(Func<SankeyColumnNode, bool> where) => preview.Nodes
                    .Select((n, i) => (n, i)).Where(t => t.n.Height > 0 && where(t.n) && labels[t.i] is not null)
                    .Select(t => labels[t.i]!.Measure().Width + LabelGap).DefaultIfEmpty(0).Max();
                var leftRoom = Room(n => n.Depth == 0 && last > 0);
                var rightRoom = Room(n => n.Depth == last || last == 0);
                layoutLeft += leftRoom;
                layoutWidth = Math.Max(0, layoutWidth - leftRoom - rightRoom);
            }

            var layout = SankeyLayout.LayoutColumns(
                graph, layoutLeft, origin.Y, layoutWidth, size.Height, NodeWidth, NodePadding, LayoutIterations);
            var middle = layoutLeft + layoutWidth / 2;
            for (var i = 0; i < points.Length; i++)
            {
                var node = layout.Nodes[i];
                if (node.Height <= 0) continue;
                var point = points[i];
                var created = point.Context.Visual is not TVisual;
                if (created) FadeOut(point.Context.Visual);
                var visual = point.Context.Visual as TVisual ?? NewShape(chart, new TVisual
                {
                    X = (float)node.X, Y = (float)(node.Y + node.Height / 2), Width = (float)node.Width, Height = 0
                });
                visual.X = (float)node.X;
                visual.Y = (float)node.Y;
                visual.Width = (float)node.Width;
                visual.Height = (float)node.Height;
                if (visual is IColoredGeometry colored) colored.Color = nodeColors[i];
                SetNodeCornerRadius(visual, (float)NodeCornerRadius);
                AddToPaint(chart, fill, visual);
                AddToPaint(chart, stroke, visual);
                point.Context.Visual = visual;
                point.Context.HoverArea = (point.Context.HoverArea as RectangleHoverArea ?? new RectangleHoverArea())
                    .SetDimensions((float)node.X, (float)node.Y, (float)node.Width, (float)node.Height);
                point.Coordinate = new Coordinate(i, node.Flow);

                if (labels[i] is { } label)
                {
                    var last = node.Depth == layout.ColumnCount - 1 && layout.ColumnCount > 1;
                    var side = NodeLabelPosition switch
                    {
                        SankeyLabelPosition.Outside => node.Depth == 0 && !last && layout.ColumnCount > 1 ? -1 : 1,
                        SankeyLabelPosition.Inside => node.X + node.Width / 2 <= middle ? 1 : -1,
                        _ => 0
                    };
                    PlaceLabel(chart, labelsPaint!, point, label,
                        side switch { -1 => node.X - LabelGap, 1 => node.X + node.Width + LabelGap, _ => node.X + node.Width / 2 },
                        node.Y + node.Height / 2,
                        side switch { -1 => Align.End, 1 => Align.Start, _ => Align.Middle });
                }
                else RemoveLabel(chart, point);
                OnPointMeasured(point, created);
                _ = drawn.Add(point);
            }

            foreach (var placed in layout.Links)
            {
                var link = links[placed.LinkIndex];
                _ = keptLinks.Add(link);
                var source = layout.Nodes[placed.Source];
                var target = layout.Nodes[placed.Target];
                var sx = (float)(source.X + source.Width);
                var tx = (float)target.X;
                var ribbon = GetLinkShape(chart, shapes, link, () => CreateLinkRibbon(), r =>
                {
                    r.X = sx; r.Y = (float)placed.SourceY; r.X1 = tx; r.Y1 = (float)placed.TargetY; r.Thickness = 0;
                });
                ribbon.X = sx;
                ribbon.Y = (float)placed.SourceY;
                ribbon.X1 = tx;
                ribbon.Y1 = (float)placed.TargetY;
                ribbon.Thickness = (float)placed.Thickness;
                ribbon.Color = LinkColor(link, placed.Source);
                AddToPaint(chart, linkFill, ribbon);
            }
        }
        else
        {
            var span = Layout == SankeyLayoutKind.PolarArc ? Math.Clamp(ArcSpanDegrees, 0, 360) : 360;
            var startAngle = -90 - (span >= 360 ? 0 : span / 2);
            var room = NodeLabelPosition == SankeyLabelPosition.Outside
                ? labels.Where(l => l is not null).Select(l => l!.Measure().Width + LabelGap).DefaultIfEmpty(0).Max()
                : 0;
            // the largest circle whose drawn part (the span and the centre) fits, less the labels' room
            var (minX, minY, maxX, maxY) = SankeyLayout.ArcBounds(startAngle, span);
            var outer = (float)Math.Min((size.Width - 2 * room) / (maxX - minX), (size.Height - 2 * room) / (maxY - minY));
            outer = Math.Max(outer, Math.Min(size.Width, size.Height) / 4f);
            var cx = (float)(origin.X + size.Width / 2f - outer * (minX + maxX) / 2);
            var cy = (float)(origin.Y + size.Height / 2f - outer * (minY + maxY) / 2);
            var inner = Math.Max(0, outer - (float)NodeWidth);
            var layout = SankeyLayout.LayoutCircle(
                graph, span, outer > 0 ? NodePadding / outer * 180 / Math.PI : 0, startAngle);

            for (var i = 0; i < points.Length; i++)
            {
                var arc = layout.Arcs[i];
                if (arc.SweepAngle <= 0) continue;
                var point = points[i];
                var created = point.Context.Visual is not BaseSankeyArcSegmentGeometry;
                if (created) FadeOut(point.Context.Visual);
                var start = (float)arc.StartAngle;
                var sweep = (float)arc.SweepAngle;
                BaseSankeyArcSegmentGeometry segment;
                if (point.Context.Visual is BaseSankeyArcSegmentGeometry existing) segment = existing;
                else
                {
                    segment = CreateArcSegment();
                    segment.CenterX = cx; segment.CenterY = cy; segment.InnerRadius = inner; segment.OuterRadius = outer;
                    segment.StartAngle = start; segment.SweepAngle = 0;
                    _ = NewShape(chart, segment);
                }
                segment.CenterX = cx;
                segment.CenterY = cy;
                segment.InnerRadius = inner;
                segment.OuterRadius = outer;
                segment.StartAngle = start;
                segment.SweepAngle = sweep;
                segment.CornerRadius = (float)NodeCornerRadius;
                segment.Color = nodeColors[i];
                AddToPaint(chart, fill, segment);
                AddToPaint(chart, stroke, segment);
                point.Context.Visual = segment;
                point.Context.HoverArea = (point.Context.HoverArea as SemicircleHoverArea ?? new SemicircleHoverArea())
                    .SetDimensions(cx, cy, start, start + sweep, inner, outer);
                point.Coordinate = new Coordinate(i, graph.Flow(i));

                if (labels[i] is { } label)
                {
                    var mid = (start + sweep / 2) * Math.PI / 180;
                    var (cos, sin) = (Math.Cos(mid), Math.Sin(mid));
                    var r = NodeLabelPosition switch
                    {
                        SankeyLabelPosition.Outside => outer + LabelGap,
                        SankeyLabelPosition.Inside => Math.Max(0, inner - LabelGap),
                        _ => (inner + outer) / 2
                    };
                    var align = NodeLabelPosition switch
                    {
                        SankeyLabelPosition.Outside => cos >= 0 ? Align.Start : Align.End,
                        SankeyLabelPosition.Inside => cos >= 0 ? Align.End : Align.Start,
                        _ => Align.Middle
                    };
                    PlaceLabel(chart, labelsPaint!, point, label, cx + cos * r, cy + sin * r, align);
                }
                else RemoveLabel(chart, point);
                OnPointMeasured(point, created);
                _ = drawn.Add(point);
            }

            static LvcPoint At(float cx, float cy, float r, double degrees) =>
                new(cx + r * (float)Math.Cos(degrees * Math.PI / 180), cy + r * (float)Math.Sin(degrees * Math.PI / 180));
            foreach (var placed in layout.Links)
            {
                var link = links[placed.LinkIndex];
                _ = keptLinks.Add(link);
                var s0 = At(cx, cy, inner, placed.SourceStart);
                var s1 = At(cx, cy, inner, placed.SourceStart + placed.SourceSweep);
                var t0 = At(cx, cy, inner, placed.TargetStart);
                var t1 = At(cx, cy, inner, placed.TargetStart + placed.TargetSweep);
                var chord = GetLinkShape(chart, shapes, link, () => CreateChordRibbon(), c =>
                {
                    // it grows from its source slot
                    c.SourceP0X = c.TargetP1X = s0.X; c.SourceP0Y = c.TargetP1Y = s0.Y;
                    c.SourceP1X = c.TargetP0X = s1.X; c.SourceP1Y = c.TargetP0Y = s1.Y;
                    c.CenterX = cx; c.CenterY = cy;
                });
                chord.SourceP0X = s0.X; chord.SourceP0Y = s0.Y;
                chord.SourceP1X = s1.X; chord.SourceP1Y = s1.Y;
                chord.TargetP0X = t0.X; chord.TargetP0Y = t0.Y;
                chord.TargetP1X = t1.X; chord.TargetP1Y = t1.Y;
                chord.CenterX = cx;
                chord.CenterY = cy;
                chord.Color = LinkColor(link, placed.Source);
                AddToPaint(chart, linkFill, chord);
            }
        }

        foreach (var gone in shapes.Keys.Where(k => !keptLinks.Contains(k)).ToArray())
        {
            FadeOut(shapes[gone]);
            _ = shapes.Remove(gone);
        }
        RemoveStalePoints(chart, drawn);
    }

    /// <summary>Gets the tooltip text of a node: the formatter's, or its label and flow.</summary>
    public override string? GetPrimaryToolTipText(ChartPoint point) =>
        ToolTipLabelFormatter is not null
            ? ToolTipLabelFormatter(ConvertToTypedChartPoint(point))
            : $"{GetNodeText(point)}: {FormatValue(point.Coordinate.PrimaryValue)}";

    /// <summary>Gets the label of a node.</summary>
    public override string? GetSecondaryToolTipText(ChartPoint point) => GetNodeText(point);

    /// <summary>Gets the label of a node.</summary>
    public override string? GetDataLabelText(ChartPoint point) =>
        DataLabelsFormatter is not null ? DataLabelsFormatter(ConvertToTypedChartPoint(point)) : GetNodeText(point);

    /// <summary>Creates the arc segment a node is drawn with in the circular layout.</summary>
    protected abstract BaseSankeyArcSegmentGeometry CreateArcSegment();

    /// <summary>Creates the chord ribbon a link is drawn with in the circular layout.</summary>
    protected abstract BaseSankeyChordRibbonGeometry CreateChordRibbon();

    /// <summary>Creates the ribbon a link is drawn with in the column layout.</summary>
    protected abstract BaseSankeyLinkGeometry CreateLinkRibbon();

    /// <summary>Gives a node bar its corner radius (when the visual has corners).</summary>
    protected abstract void SetNodeCornerRadius(TVisual visual, float radius);

    /// <inheritdoc/>
    protected override IEnumerable<IDrawnElement> GetSeriesShapes(Chart chart) =>
        _linkShapes.TryGetValue(chart.View, out var shapes) ? [.. shapes.Values] : [];

    /// <inheritdoc/>
    protected override void ForgetSeriesShapes(Chart chart) => _linkShapes.Remove(chart.View);

    /// <inheritdoc/>
    protected override Paint? GetMiniatureFill() => ReferenceEquals(_fill, Paint.Default) ? _themeFill : _fill;

    /// <inheritdoc/>
    protected override Paint? GetMiniatureStroke() => ReferenceEquals(_stroke, Paint.Default) ? _themeStroke : _stroke;

    /// <inheritdoc/>
    protected internal override Paint?[] GetPaintTasks() =>
        [.. base.GetPaintTasks(), _fill, _stroke, _linkFill, _themeFill, _themeStroke, _themeLinkFill];

    private string GetNodeText(ChartPoint point) =>
        point.Context.DataSource is TModel model ? LabelMapper?.Invoke(model) ?? model.ToString() ?? string.Empty : string.Empty;

    private TLabel GetLabel(ChartPoint point)
    {
        var label = point.Context.Label as TLabel ?? new TLabel();
        label.Text = DataLabelsFormatter is not null ? DataLabelsFormatter(ConvertToTypedChartPoint(point)) : GetNodeText(point);
        label.TextSize = (float)DataLabelsSize;
        label.Padding = DataLabelsPadding;
        label.MaxWidth = (float)DataLabelsMaxWidth;
        label.RotateTransform = (float)DataLabelsRotation;
        return label;
    }

    private void PlaceLabel(Chart chart, Paint paint, ChartPoint point, TLabel label, double x, double y, Align align)
    {
        if (!ReferenceEquals(point.Context.Label, label))
        {
            label.X = (float)x;
            label.Y = (float)y;
            _ = NewShape(chart, label);
        }
        label.HorizontalAlign = align;
        label.VerticalAlign = Align.Middle;
        label.X = (float)x;
        label.Y = (float)y;
        point.Context.Label = label;
        AddToPaint(chart, paint, label);
    }

    private void RemoveLabel(Chart chart, ChartPoint point)
    {
        if (point.Context.Label is not IDrawnElement label) return;
        DataLabelsPaint?.RemoveGeometryFromPaintTask(chart.Canvas, label);
        point.Context.Label = null;
    }

    private T NewShape<T>(Chart chart, T shape) where T : Animatable
    {
        SetAnimation(chart, shape);
        shape.CompleteTransition();
        return shape;
    }

    private static void FadeOut(object? shape)
    {
        if (shape is not DrawnGeometry geometry) return;
        geometry.Opacity = 0;
        geometry.RemoveOnCompleted = true;
    }

    private Dictionary<SankeyLink<TModel>, DrawnGeometry> GetLinkShapes(IChartView view)
    {
        if (!_linkShapes.TryGetValue(view, out var shapes))
            _linkShapes[view] = shapes = new(ReferenceEqualityComparer.Instance);
        return shapes;
    }

    private T GetLinkShape<T>(Chart chart, Dictionary<SankeyLink<TModel>, DrawnGeometry> shapes, SankeyLink<TModel> link, Func<T> create, Action<T> start)
        where T : DrawnGeometry
    {
        if (shapes.TryGetValue(link, out var existing) && existing is T kept) return kept;
        FadeOut(existing);
        var shape = create();
        start(shape);
        shapes[link] = NewShape(chart, shape);
        return shape;
    }
}
