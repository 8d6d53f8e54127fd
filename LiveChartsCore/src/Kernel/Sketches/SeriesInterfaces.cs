using System;
using LiveChartsCore.Drawing;
using LiveChartsCore.Measure;
using LiveChartsCore.Painting;

namespace LiveChartsCore.Kernel.Sketches;

/// <summary>A series drawn on a cartesian plane.</summary>
public interface ICartesianSeries : ISeries
{
    /// <summary>Gets or sets the index of the X axis the series scales at.</summary>
    int ScalesXAt { get; set; }

    /// <summary>Gets or sets the index of the Y axis the series scales at.</summary>
    int ScalesYAt { get; set; }

    /// <summary>Gets or sets where the data labels stand.</summary>
    DataLabelsPosition DataLabelsPosition { get; set; }

    /// <summary>Gets or sets what the series is clipped to.</summary>
    ClipMode ClippingMode { get; set; }

    /// <summary>Gets or sets the X text of a point's tooltip.</summary>
    Func<ChartPoint, string>? XToolTipLabelFormatter { get; set; }

    /// <summary>Gets or sets the Y text of a point's tooltip.</summary>
    Func<ChartPoint, string>? YToolTipLabelFormatter { get; set; }

    /// <summary>Gets the range the series spans on its axes.</summary>
    SeriesBounds GetBounds(Chart chart, ICartesianAxis secondaryAxis, ICartesianAxis primaryAxis);
}

/// <summary>A series with a stroke and a fill.</summary>
public interface IStrokedAndFilled
{
    /// <summary>Gets or sets the stroke.</summary>
    Paint? Stroke { get; set; }

    /// <summary>Gets or sets the fill.</summary>
    Paint? Fill { get; set; }
}

/// <summary>A series that draws error bars.</summary>
public interface IErrorSeries : ICartesianSeries
{
    /// <summary>Gets or sets whether the error bars show.</summary>
    bool ShowError { get; set; }

    /// <summary>Gets or sets the paint of the error bars.</summary>
    Paint? ErrorPaint { get; set; }
}

/// <summary>A line series.</summary>
public interface ILineSeries : ICartesianSeries, IStrokedAndFilled
{
    /// <summary>Gets or sets the size of the point geometries.</summary>
    double GeometrySize { get; set; }

    /// <summary>Gets or sets how smooth the line is, from 0 (straight) to 1.</summary>
    double LineSmoothness { get; set; }

    /// <summary>Gets or sets whether a null value breaks the line.</summary>
    bool EnableNullSplitting { get; set; }

    /// <summary>Gets or sets the fill of the point geometries.</summary>
    Paint? GeometryFill { get; set; }

    /// <summary>Gets or sets the stroke of the point geometries.</summary>
    Paint? GeometryStroke { get; set; }
}

/// <summary>A step line series.</summary>
public interface IStepLineSeries : ICartesianSeries, IStrokedAndFilled
{
    /// <summary>Gets or sets whether a null value breaks the line.</summary>
    bool EnableNullSplitting { get; set; }

    /// <summary>Gets or sets the size of the point geometries.</summary>
    double GeometrySize { get; set; }

    /// <summary>Gets or sets the fill of the point geometries.</summary>
    Paint? GeometryFill { get; set; }

    /// <summary>Gets or sets the stroke of the point geometries.</summary>
    Paint? GeometryStroke { get; set; }
}

/// <summary>A scatter series.</summary>
public interface IScatterSeries : ICartesianSeries
{
    /// <summary>Gets whether the point sizes follow their weights.</summary>
    bool IsWeighted { get; }

    /// <summary>Gets or sets the size of the lightest point.</summary>
    double MinGeometrySize { get; set; }

    /// <summary>Gets or sets the size of the points (of the heaviest, when weighted).</summary>
    double GeometrySize { get; set; }
}

/// <summary>A bar series (columns or rows).</summary>
public interface IBarSeries : ICartesianSeries, IStrokedAndFilled
{
    /// <summary>Gets or sets the space between bars of neighbouring indexes, in pixels.</summary>
    double Padding { get; set; }

    /// <summary>Gets or sets the widest a bar grows.</summary>
    double MaxBarWidth { get; set; }

    /// <summary>Gets or sets whether the bar takes the whole band instead of sharing it with the other bar series.</summary>
    bool IgnoresBarPosition { get; set; }

    /// <summary>Gets or sets the x corner radius.</summary>
    double Rx { get; set; }

    /// <summary>Gets or sets the y corner radius.</summary>
    double Ry { get; set; }
}

/// <summary>A box series.</summary>
public interface IBoxSeries : ICartesianSeries, IStrokedAndFilled
{
    /// <summary>Gets or sets the widest a box grows.</summary>
    double MaxBarWidth { get; set; }

    /// <summary>Gets or sets the space between boxes of neighbouring indexes.</summary>
    double Padding { get; set; }
}

/// <summary>A heat series.</summary>
public interface IHeatSeries : ICartesianSeries
{
    /// <summary>Gets the smallest and largest weight.</summary>
    Bounds WeightBounds { get; }
}

/// <summary>A pie series.</summary>
public interface IPieSeries : ISeries, IStrokedAndFilled
{
    /// <summary>Gets or sets the tooltip text of a point.</summary>
    Func<ChartPoint, string>? TooltipLabelFormatter { get; set; }

    /// <summary>Gets or sets how far the slices are pushed out.</summary>
    double Pushout { get; set; }

    /// <summary>Gets or sets the inner radius.</summary>
    double InnerRadius { get; set; }

    /// <summary>Gets or sets how far inside the chart's radius the slices end.</summary>
    double OuterRadiusOffset { get; set; }

    /// <summary>Gets or sets how far a hovered slice is pushed out.</summary>
    double HoverPushout { get; set; }

    /// <summary>Gets or sets an inner radius added to the others' ring.</summary>
    double RelativeInnerRadius { get; set; }

    /// <summary>Gets or sets an outer radius taken off the others' ring.</summary>
    double RelativeOuterRadius { get; set; }

    /// <summary>Gets or sets the widest a ring grows.</summary>
    double MaxRadialColumnWidth { get; set; }

    /// <summary>Gets or sets where a ring narrower than its room stands.</summary>
    RadialAlignment RadialAlign { get; set; }

    /// <summary>Gets or sets the corner radius.</summary>
    double CornerRadius { get; set; }

    /// <summary>Gets or sets whether the corners turn inwards.</summary>
    bool InvertedCornerRadius { get; set; }

    /// <summary>Gets or sets whether the series is the background of a gauge.</summary>
    bool IsFillSeries { get; set; }

    /// <summary>Gets or sets whether the angles start from the smallest value instead of zero.</summary>
    bool IsRelativeToMinValue { get; set; }

    /// <summary>Gets or sets where the data labels stand.</summary>
    PolarLabelsPosition DataLabelsPosition { get; set; }

    /// <summary>Gets the range of the values.</summary>
    DimensionalBounds GetBounds(Chart chart);
}

/// <summary>A series drawn on a polar plane.</summary>
public interface IPolarSeries : ISeries
{
    /// <summary>Gets or sets the index of the angle axis the series scales at.</summary>
    int ScalesAngleAt { get; set; }

    /// <summary>Gets or sets the index of the radius axis the series scales at.</summary>
    int ScalesRadiusAt { get; set; }

    /// <summary>Gets or sets where the data labels stand.</summary>
    PolarLabelsPosition DataLabelsPosition { get; set; }

    /// <summary>Gets the range the series spans on its axes.</summary>
    SeriesBounds GetBounds(Chart chart, IPolarAxis angleAxis, IPolarAxis radiusAxis);
}

/// <summary>A polar line series.</summary>
public interface IPolarLineSeries : IPolarSeries, IStrokedAndFilled
{
    /// <summary>Gets or sets the size of the point geometries.</summary>
    double GeometrySize { get; set; }

    /// <summary>Gets or sets how smooth the line is, from 0 to 1.</summary>
    double LineSmoothness { get; set; }

    /// <summary>Gets or sets whether a null value breaks the line.</summary>
    bool EnableNullSplitting { get; set; }

    /// <summary>Gets or sets whether the last point joins the first.</summary>
    bool IsClosed { get; set; }

    /// <summary>Gets or sets the fill of the point geometries.</summary>
    Paint? GeometryFill { get; set; }

    /// <summary>Gets or sets the stroke of the point geometries.</summary>
    Paint? GeometryStroke { get; set; }
}

/// <summary>A sankey series.</summary>
public interface ISankeySeries : ISeries
{
    /// <summary>Gets or sets the tooltip text of a node.</summary>
    Func<ChartPoint, string>? TooltipLabelFormatter { get; set; }
}

/// <summary>A treemap series.</summary>
public interface ITreemapSeries : ISeries
{
    /// <summary>Gets or sets the tooltip text of a node.</summary>
    Func<ChartPoint, string>? TooltipLabelFormatter { get; set; }
}
