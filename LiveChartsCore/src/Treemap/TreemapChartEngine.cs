using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Motion;

namespace LiveChartsCore;

/// <summary>
/// The engine of a treemap chart: it has no axes; each treemap series lays its rectangles out in
/// its assigned rectangle, or in the plot area (the control less the view's
/// <see cref="IChartView.DrawMargin"/>).
/// </summary>
public class TreemapChartEngine : Chart
{
    /// <summary>Initializes the engine of a treemap view drawing on a canvas.</summary>
    public TreemapChartEngine(ITreemapChartView view, CoreMotionCanvas canvas) : base(view, canvas) { }

    /// <inheritdoc/>
    protected override void Measure()
    {
        Series = ReadSeries();
        VisualElements = ReadVisualElements();
        (DrawMarginLocation, DrawMarginSize) = SankeyChartEngine.GetPlotArea(View.DrawMargin, ControlSize);
        foreach (var series in Series) series.Invalidate(this);
        foreach (var visual in VisualElements) visual.Invalidate(this);
    }
}
