using System;
using System.Collections;
using System.Collections.Generic;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.VisualStates;

namespace LiveChartsCore;

/// <summary>
/// What a chart knows of a series.
/// </summary>
public interface ISeries : IChartElement, IInternalSeries
{
    /// <summary>Gets or sets the data.</summary>
    IEnumerable? Values { get; set; }

    /// <summary>Gets or sets the id the chart gives the series (its place among the chart's series).</summary>
    int SeriesId { get; set; }

    /// <summary>Gets whether a press looks for the closest point rather than the points under the pointer.</summary>
    bool RequiresFindClosestOnPointerDown { get; }

    /// <summary>Gets or sets the text of a point's data label.</summary>
    Func<ChartPoint, string>? DataLabelsFormatter { get; set; }

    /// <summary>Sets the name of the series.</summary>
    string? Name { set; }

    /// <summary>Gets the visual states the points take (hover among them).</summary>
    VisualStatesDictionary VisualStates { get; }

    /// <summary>Gets or sets the drawing order of the series.</summary>
    int ZIndex { get; set; }

    /// <summary>Gets or sets whether the pointer finds the series' points.</summary>
    bool IsHoverable { get; set; }

    /// <summary>Gets or sets whether the legend lists the series.</summary>
    bool IsVisibleAtLegend { get; set; }

    /// <summary>Gets or sets the size of the legend's miniature.</summary>
    double MiniatureShapeSize { get; set; }

    /// <summary>Gets or sets the stroke width of the legend's miniature.</summary>
    double MiniatureStrokeThickness { get; set; }

    /// <summary>Turns the values into chart points.</summary>
    IEnumerable<ChartPoint> Fetch(Chart chart);

    /// <summary>Finds the points under the pointer.</summary>
    IEnumerable<ChartPoint> FindHitPoints(Chart chart, LvcPoint pointerPosition, FindingStrategy strategy, FindPointFor findPointFor);

    /// <summary>Called when the pointer enters a point.</summary>
    void OnPointerEnter(ChartPoint point);

    /// <summary>Called when the pointer leaves a point.</summary>
    void OnPointerLeft(ChartPoint point);

    /// <summary>Called when a press lands on points of the series.</summary>
    void OnDataPointerDown(IChartView chart, IEnumerable<ChartPoint> points, LvcPoint pointer);

    /// <summary>Gets the geometry the legend draws for the series.</summary>
    IDrawnElement GetMiniatureGeometry(ChartPoint? point);

    /// <summary>Removes the series' shapes from the chart, animating them away.</summary>
    void SoftDeleteOrDispose(IChartView chart);

    /// <summary>Gets the main tooltip text of a point.</summary>
    string? GetPrimaryToolTipText(ChartPoint point);

    /// <summary>Gets the second tooltip text of a point.</summary>
    string? GetSecondaryToolTipText(ChartPoint point);

    /// <summary>Gets the stack group of the series.</summary>
    int GetStackGroup();

    /// <summary>Draws the points again from their start values.</summary>
    void RestartAnimations();

    /// <summary>Gets the data label text of a point.</summary>
    string? GetDataLabelText(ChartPoint point);
}

/// <summary>
/// What the library itself reads of a series.
/// </summary>
public interface IInternalSeries
{
    /// <summary>Gets or sets what kind of series it is.</summary>
    SeriesProperties SeriesProperties { get; set; }
}
