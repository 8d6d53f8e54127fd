using System;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.Motion;

namespace LiveChartsCore;

/// <summary>
/// The engine of a sankey chart: it has no axes; each sankey series lays its nodes and links out
/// in the plot area (the control less the view's <see cref="IChartView.DrawMargin"/>).
/// </summary>
public class SankeyChartEngine : Chart
{
    /// <summary>Initializes the engine of a sankey view drawing on a canvas.</summary>
    public SankeyChartEngine(ISankeyChartView view, CoreMotionCanvas canvas) : base(view, canvas) { }

    /// <inheritdoc/>
    protected override void Measure()
    {
        Series = ReadSeries();
        VisualElements = ReadVisualElements();
        (DrawMarginLocation, DrawMarginSize) = GetPlotArea(View.DrawMargin, ControlSize);
        foreach (var series in Series) series.Invalidate(this);
        foreach (var visual in VisualElements) visual.Invalidate(this);
    }

    /// <summary>Gets the plot area: the control less the fixed sides of the margin (auto sides are 0).</summary>
    internal static (LvcPoint Location, LvcSize Size) GetPlotArea(Margin? margin, LvcSize control)
    {
        static double Side(double? v) => v is double d && !Margin.IsAuto(d) ? d : 0;
        var left = Side(margin?.Left);
        var top = Side(margin?.Top);
        var width = Math.Max(0, control.Width - left - Side(margin?.Right));
        var height = Math.Max(0, control.Height - top - Side(margin?.Bottom));
        return (new LvcPoint(left, top), new LvcSize(width, height));
    }
}
