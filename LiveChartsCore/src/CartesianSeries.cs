using System;
using System.Collections.Generic;
using System.Linq;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;

namespace LiveChartsCore;

/// <summary>
/// A series drawn on a cartesian plane: it scales at one X and one Y axis, gives them its bounds,
/// places data labels and is clipped to the draw margin.
/// </summary>
public abstract class CartesianSeries<TModel, TVisual, TLabel> : Series<TModel, TVisual, TLabel>, ICartesianSeries
    where TVisual : DrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
{
    private int _scalesXAt;
    private int _scalesYAt;
    private DataLabelsPosition _dataLabelsPosition = DataLabelsPosition.End;
    private LvcPoint? _dataLabelsTranslate;
    private ClipMode _clippingMode = ClipMode.XY;
    private Func<ChartPoint<TModel, TVisual, TLabel>, string>? _xToolTipLabelFormatter;
    private Func<ChartPoint<TModel, TVisual, TLabel>, string>? _yToolTipLabelFormatter;

    /// <summary>Initializes a cartesian series of the given kind.</summary>
    protected CartesianSeries(SeriesProperties properties) : base(properties | SeriesProperties.CartesianSeries) { }

    /// <summary>Gets or sets the index of the X axis the series scales at.</summary>
    public int ScalesXAt { get => _scalesXAt; set => SetProperty(ref _scalesXAt, value); }

    /// <summary>Gets or sets the index of the Y axis the series scales at.</summary>
    public int ScalesYAt { get => _scalesYAt; set => SetProperty(ref _scalesYAt, value); }

    /// <summary>Gets or sets where the data labels stand relative to their point.</summary>
    public DataLabelsPosition DataLabelsPosition { get => _dataLabelsPosition; set => SetProperty(ref _dataLabelsPosition, value); }

    /// <summary>Gets or sets a move applied to every data label, in pixels; null moves none.</summary>
    public LvcPoint? DataLabelsTranslate { get => _dataLabelsTranslate; set => SetProperty(ref _dataLabelsTranslate, value); }

    /// <summary>Gets or sets what the series is clipped to (the draw margin by default).</summary>
    public ClipMode ClippingMode { get => _clippingMode; set => SetProperty(ref _clippingMode, value); }

    /// <summary>Gets or sets the X text of a point's tooltip; null shows the X value.</summary>
    public Func<ChartPoint<TModel, TVisual, TLabel>, string>? XToolTipLabelFormatter
    {
        get => _xToolTipLabelFormatter;
        set => SetProperty(ref _xToolTipLabelFormatter, value);
    }

    /// <summary>Gets or sets the Y text of a point's tooltip; null shows the Y value.</summary>
    public Func<ChartPoint<TModel, TVisual, TLabel>, string>? YToolTipLabelFormatter
    {
        get => _yToolTipLabelFormatter;
        set => SetProperty(ref _yToolTipLabelFormatter, value);
    }

    Func<ChartPoint, string>? ICartesianSeries.XToolTipLabelFormatter
    {
        get => Untyped(_xToolTipLabelFormatter);
        set => XToolTipLabelFormatter = value;
    }

    Func<ChartPoint, string>? ICartesianSeries.YToolTipLabelFormatter
    {
        get => Untyped(_yToolTipLabelFormatter);
        set => YToolTipLabelFormatter = value;
    }

    /// <summary>Gets whether the bounds take the error bars in.</summary>
    protected virtual bool IncludesErrorInBounds => false;

    /// <summary>
    /// Gets the range the series spans: X values in the secondary bounds and Y values in the
    /// primary bounds (error bars included when shown), padded by <see cref="Series{TModel, TVisual, TLabel}.DataPadding"/>;
    /// the secondary MinDelta is the smallest step between X values.
    /// </summary>
    public virtual SeriesBounds GetBounds(Chart chart, ICartesianAxis secondaryAxis, ICartesianAxis primaryAxis)
    {
        var bounds = ComputeBounds(Fetch(chart), secondaryAxis, primaryAxis);
        return new SeriesBounds(bounds, !bounds.IsEmpty);
    }

    /// <summary>Gets the X text of a point's tooltip.</summary>
    public override string? GetSecondaryToolTipText(ChartPoint point) =>
        XToolTipLabelFormatter is null ? base.GetSecondaryToolTipText(point) : XToolTipLabelFormatter(ConvertToTypedChartPoint(point));

    /// <summary>Gets the Y text of a point's tooltip.</summary>
    public override string? GetPrimaryToolTipText(ChartPoint point) =>
        YToolTipLabelFormatter is null ? base.GetPrimaryToolTipText(point) : YToolTipLabelFormatter(ConvertToTypedChartPoint(point));

    /// <summary>
    /// Gets the scalers of the series' axes on the chart: X values to horizontal pixels
    /// (secondary) and Y values to vertical pixels (primary), from the cartesian engine's axes; a
    /// chart with no cartesian axes scales the series' own data range over the draw margin.
    /// </summary>
    protected (Scaler Secondary, Scaler Primary) GetScalers(Chart chart)
    {
        if (chart is CartesianChartEngine cartesian && cartesian.XAxes.Length > 0 && cartesian.YAxes.Length > 0)
            return (cartesian.GetScaler(cartesian.GetXAxis(this)), cartesian.GetScaler(cartesian.GetYAxis(this)));

        var location = chart.DrawMarginLocation;
        var size = chart.DrawMarginSize;
        var own = ComputeBounds(DataFactory.GetPoints(chart.View), null, null);
        var (x, y) = (Padded(own.SecondaryBounds), Padded(own.PrimaryBounds));
        return (
            new Scaler(location.X, location.X + size.Width, x.Min, x.Max),
            new Scaler(location.Y + size.Height, location.Y, y.Min, y.Max));
    }

    /// <summary>Gets the area the series is clipped to, from <see cref="ClippingMode"/>.</summary>
    protected LvcRectangle GetClipRectangle(Chart chart)
    {
        var location = chart.DrawMarginLocation;
        var size = chart.DrawMarginSize;
        var control = chart.ControlSize;
        return ClippingMode switch
        {
            ClipMode.XY => new LvcRectangle(location, size),
            ClipMode.X => new LvcRectangle(new LvcPoint(location.X, 0), new LvcSize(size.Width, control.Height)),
            ClipMode.Y => new LvcRectangle(new LvcPoint(0, location.Y), new LvcSize(control.Width, size.Height)),
            _ => LvcRectangle.Empty
        };
    }

    /// <summary>
    /// Places a data label of the given size by <see cref="DataLabelsPosition"/> around a shape
    /// (x, y, width, height in pixels): returns the label's centre. Start and End stand at the
    /// pivot side and at the far side of the shape; <paramref name="isAbovePivot"/> tells which
    /// way the shape grows.
    /// </summary>
    protected LvcPoint GetDataLabelPosition(float x, float y, float width, float height, LvcSize labelSize, bool isAbovePivot)
    {
        var cx = x + width / 2f;
        var cy = y + height / 2f;
        var top = new LvcPoint(cx, y - labelSize.Height / 2f);
        var bottom = new LvcPoint(cx, y + height + labelSize.Height / 2f);
        var position = DataLabelsPosition switch
        {
            DataLabelsPosition.Top => top,
            DataLabelsPosition.Bottom => bottom,
            DataLabelsPosition.Left => new LvcPoint(x - labelSize.Width / 2f, cy),
            DataLabelsPosition.Right => new LvcPoint(x + width + labelSize.Width / 2f, cy),
            DataLabelsPosition.End => isAbovePivot ? top : bottom,
            DataLabelsPosition.Start => isAbovePivot ? bottom : top,
            _ => new LvcPoint(cx, cy)
        };
        if (DataLabelsTranslate is LvcPoint t) position = new LvcPoint(position.X + t.X, position.Y + t.Y);
        return position;
    }

    private DimensionalBounds ComputeBounds(IEnumerable<ChartPoint> points, ICartesianAxis? secondaryAxis, ICartesianAxis? primaryAxis)
    {
        var bounds = new DimensionalBounds();
        var xs = new List<double>();
        var withError = IncludesErrorInBounds;

        foreach (var point in points)
        {
            if (point.IsEmpty) continue;
            var c = point.Coordinate;
            var x = c.SecondaryValue;
            var y = point.StackedValue?.End ?? c.PrimaryValue;
            bounds.SecondaryBounds.AppendValue(x);
            bounds.PrimaryBounds.AppendValue(y);
            bounds.TertiaryBounds.AppendValue(c.TertiaryValue);
            if (withError && !c.PointError.IsEmpty)
            {
                bounds.PrimaryBounds.AppendValue(y - c.PointError.Yi);
                bounds.PrimaryBounds.AppendValue(y + c.PointError.Yj);
                bounds.SecondaryBounds.AppendValue(x - c.PointError.Xi);
                bounds.SecondaryBounds.AppendValue(x + c.PointError.Xj);
            }
            if (IsWithin(x, secondaryAxis)) bounds.VisiblePrimaryBounds.AppendValue(y);
            if (IsWithin(y, primaryAxis)) bounds.VisibleSecondaryBounds.AppendValue(x);
            xs.Add(x);
        }

        xs.Sort();
        for (var i = 1; i < xs.Count; i++)
        {
            var delta = xs[i] - xs[i - 1];
            if (delta > 0 && delta < bounds.SecondaryBounds.MinDelta) bounds.SecondaryBounds.MinDelta = delta;
        }
        if (bounds.SecondaryBounds.MinDelta == double.MaxValue) bounds.SecondaryBounds.MinDelta = 1;

        bounds.SecondaryBounds.PaddingMin = bounds.SecondaryBounds.PaddingMax = DataPadding.X;
        bounds.PrimaryBounds.PaddingMin = bounds.PrimaryBounds.PaddingMax = DataPadding.Y;
        return bounds;
    }

    private static Bounds Padded(Bounds b) =>
        b.IsEmpty ? new Bounds(0, 1) : new Bounds(b.Min - b.PaddingMin, b.Max + b.PaddingMax);

    private static bool IsWithin(double value, ICartesianAxis? axis) =>
        axis is null || (axis.MinLimit is not double min || value >= min) && (axis.MaxLimit is not double max || value <= max);

    private Func<ChartPoint, string>? Untyped(Func<ChartPoint<TModel, TVisual, TLabel>, string>? typed) =>
        typed is null ? null
        : typed is Func<ChartPoint, string> untyped ? untyped
        : p => typed(ConvertToTypedChartPoint(p));
}
