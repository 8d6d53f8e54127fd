using System.Collections.Generic;
using System.Linq;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.Painting;

namespace LiveChartsCore;

/// <summary>
/// A row series: horizontal bars, one per index along the Y axis, each running from the pivot
/// (or, when stacked, from the end of the row below it in its stack) to its value on the X axis.
/// </summary>
/// <typeparam name="TModel">The type of the values.</typeparam>
/// <typeparam name="TVisual">The bar.</typeparam>
/// <typeparam name="TLabel">The data label.</typeparam>
/// <typeparam name="TErrorGeometry">The line of an error bar.</typeparam>
public abstract class CoreRowSeries<TModel, TVisual, TLabel, TErrorGeometry>
    : CoreBarSeries<TModel, TVisual, TLabel, TErrorGeometry>
    where TVisual : BoundedDrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
    where TErrorGeometry : BaseLineGeometry, new()
{
    /// <summary>Initializes a row series.</summary>
    protected CoreRowSeries() : this(SeriesProperties.AllFlagsOff) { }

    /// <summary>Initializes a row series with further kind flags.</summary>
    protected CoreRowSeries(SeriesProperties properties)
        : base(properties | SeriesProperties.PrimaryAxisHorizontalOrientation | SeriesProperties.PrefersYStrategyTooltips) { }

    /// <summary>
    /// Gets the range of the series: the values (and the pivot) on the X axis, the indexes on the Y axis.
    /// </summary>
    public override SeriesBounds GetBounds(Chart chart, ICartesianAxis secondaryAxis, ICartesianAxis primaryAxis)
    {
        // the base measures values as Y and indexes as X: measure against the swapped axes, then swap back
        var measured = base.GetBounds(chart, primaryAxis, secondaryAxis).Bounds;
        var bounds = new DimensionalBounds();
        bounds.SecondaryBounds.AppendValue(measured.PrimaryBounds);
        bounds.PrimaryBounds.AppendValue(measured.SecondaryBounds);
        bounds.VisibleSecondaryBounds.AppendValue(measured.VisiblePrimaryBounds);
        bounds.VisiblePrimaryBounds.AppendValue(measured.VisibleSecondaryBounds);
        bounds.TertiaryBounds.AppendValue(measured.TertiaryBounds);
        if (!bounds.IsEmpty) bounds.SecondaryBounds.AppendValue(Pivot);
        foreach (var point in DataFactory.GetPoints(chart.View))
            if (point.StackedValue is { } stacked) bounds.SecondaryBounds.AppendValue(stacked.Start);
        return new SeriesBounds(bounds, !bounds.IsEmpty);
    }

    /// <summary>
    /// Lays the rows out: each in its share of its index's band, from the pivot (or its stack's
    /// start) to its value (or its stack's end), with its hover area, error bars and data label;
    /// points that left the data shrink away.
    /// </summary>
    public override void Invalidate(Chart chart)
    {
        var points = Fetch(chart).Where(p => !p.IsEmpty).ToArray();
        var (xScaler, yScaler) = GetScalers(chart);
        var clip = GetClipRectangle(chart);

        var fill = ResolveFill(255);
        var stroke = ReferenceEquals(Stroke, Paint.Default) ? null : Stroke;
        var errorPaint = ResolveErrorPaint();
        var labelsPaint = ShowDataLabels ? ResolveDataLabelsPaint() : null;
        RegisterPaint(chart, fill, ZIndex, clip);
        RegisterPaint(chart, stroke, ZIndex + 0.1, clip);
        RegisterPaint(chart, errorPaint, ZIndex + 0.15, clip);
        RegisterPaint(chart, labelsPaint, ZIndex + 0.4, clip);

        var band = yScaler.MeasureInPixels(GetIndexStep(points));
        var (offset, thickness) = GetBarPlacement(chart, band);
        var animation = chart.GetAnimation(AnimationsSpeed, EasingFunction);
        var drawn = new HashSet<ChartPoint>();

        foreach (var point in points)
        {
            var start = xScaler.ToPixels(point.StackedValue?.Start ?? Pivot);
            var end = xScaler.ToPixels(point.StackedValue?.End ?? point.PrimaryValue);
            var cy = yScaler.ToPixels(point.SecondaryValue);
            var top = cy + offset;
            var left = System.Math.Min(start, end);
            var width = System.Math.Abs(end - start);

            var created = false;
            if (point.Context.Visual is not TVisual visual)
            {
                visual = new TVisual { X = start, Y = top, Width = 0, Height = thickness };
                SetAnimation(chart, visual);
                visual.CompleteTransition();
                point.Context.Visual = visual;
                created = true;
            }
            visual.X = left;
            visual.Y = top;
            visual.Width = width;
            visual.Height = thickness;
            visual.Opacity = 1;
            visual.RemoveOnCompleted = false;
            SetCornerRadius(visual, (float)Rx, (float)Ry);
            AddToPaint(chart, fill, visual);
            AddToPaint(chart, stroke, visual);

            point.Context.HoverArea = (point.Context.HoverArea as RectangleHoverArea ?? new RectangleHoverArea())
                .SetDimensions(left, top, width, thickness);

            var c = point.Coordinate;
            var e = c.PointError;
            var barCentre = top + thickness / 2f;
            ErrorBars.Update<TErrorGeometry>(chart, point, errorPaint, ErrorPaint, animation, end, barCentre,
                (xScaler.ToPixels(c.PrimaryValue - e.Yi), barCentre, xScaler.ToPixels(c.PrimaryValue + e.Yj), barCentre),
                (end, yScaler.ToPixels(c.SecondaryValue - e.Xi), end, yScaler.ToPixels(c.SecondaryValue + e.Xj)));
            var growsRight = end >= start;
            UpdateDataLabel(chart, point, labelsPaint, start, barCentre,
                s => PlaceLabel(left, top, width, thickness, s, growsRight));

            OnPointMeasured(point, created);
            _ = drawn.Add(point);
        }

        RemoveStalePoints(chart, drawn);
    }

    // End and Start stand at the far and near side of the row along X; the others as for any shape.
    private LvcPoint PlaceLabel(float x, float y, float width, float height, LvcSize label, bool growsRight)
    {
        var right = new LvcPoint(x + width + label.Width / 2f, y + height / 2f);
        var left = new LvcPoint(x - label.Width / 2f, y + height / 2f);
        LvcPoint position;
        if (DataLabelsPosition == DataLabelsPosition.End) position = growsRight ? right : left;
        else if (DataLabelsPosition == DataLabelsPosition.Start) position = growsRight ? left : right;
        else return GetDataLabelPosition(x, y, width, height, label, true);
        return DataLabelsTranslate is LvcPoint t ? new LvcPoint(position.X + t.X, position.Y + t.Y) : position;
    }
}
