/*
 * Checks how the Y axis picks its step and its labels, on a 400x300 TestCartesianView with one
 * bounds series from 0 to a given maximum. Chart builds the view, gives the Y axis a labels paint,
 * lets the caller adjust the axis and runs Update. YLabels then reads that paint's label texts
 * sorted from the bottom of the plot up, so the arrays read in increasing value. The tests cover
 * the automatic step, step overrides, custom separators, labelers, label lists and rotated labels.
 */
using System.Linq;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Painting;
using SkiaSharp;
using Xunit;

namespace LiveChartsCore.Tests.Axes;

public class AxisStepAndLabelsTests
{
    /// <summary>
    /// setup runs after the labels paint is set and before Update, so it can change the step rules,
    /// or replace that paint, before measuring.
    /// </summary>
    private static (TestCartesianView View, Axis Y) Chart(double yMax, System.Action<Axis>? setup = null)
    {
        var view = new TestCartesianView(400, 300);
        view.AddSeries(0, 10, 0, yMax);
        view.YAxis.LabelsPaint = new SolidColorPaint(SKColors.Black);
        setup?.Invoke(view.YAxis);
        view.Core.Update();
        return (view, view.YAxis);
    }

    /// <summary>
    /// Screen Y grows downward, so sorting by descending Y lists the labels from bottom to top.
    /// </summary>
    private static string[] YLabels(TestCartesianView view) =>
        [.. view.Geometries<SkiaSharpView.Drawing.Geometries.LabelGeometry>(view.YAxis.LabelsPaint).OrderByDescending(l => l.Y).Select(l => l.Text)];

    [Fact]
    public void StepIsANiceNumberThatLetsTheLabelsFit()
    {
        // ~259 px of plot, 16 px labels (23 px lines + padding): 7 fit at density 0.85, so 100/7 rounds up to 20
        var (view, _) = Chart(100);
        // Six labels from a step of 20, the round number at or above 100/7.
        Assert.Equal(["0", "20", "40", "60", "80", "100"], YLabels(view));

        (view, _) = Chart(0.7);
        // 0.7 over 7 labels is exactly 0.1, already a round number, so eight labels from 0 to 0.7
        // show.
        Assert.Equal(["0", "0.1", "0.2", "0.3", "0.4", "0.5", "0.6", "0.7"], YLabels(view));
    }

    [Fact]
    public void StepRules()
    {
        // MinStep 25 raises the automatic step of 20 to 25.
        Assert.Equal(["0", "25", "50", "75", "100"], YLabels(Chart(100, a => a.MinStep = 25).View));
        // ForceStepToMin makes the step exactly 10 even where a larger one would be chosen, giving
        // the 11 labels 0..100.
        Assert.Equal(11, YLabels(Chart(100, a => { a.MinStep = 10; a.ForceStepToMin = true; }).View).Length);
        // A density of 0.1 fits so few labels that the step grows to the whole range, 100.
        Assert.Equal(["0", "100"], YLabels(Chart(100, a => a.LabelsDensity = 0.1f).View));
        // MinSeparators 10 overrides the low density and brings back 11 labels.
        Assert.Equal(11, YLabels(Chart(100, a => { a.LabelsDensity = 0.1f; a.MinSeparators = 10; }).View).Length);
        // Custom separators are used as given, except 150, which lies beyond the 0..100 range.
        Assert.Equal(["0", "33", "99"], YLabels(Chart(100, a => a.CustomSeparators = [0, 33, 99, 150]).View));
    }

    [Fact]
    public void LabelsComeFromTheListOrTheLabeler()
    {
        // The labeler formats every separator value; MinStep 50 keeps it to three labels.
        Assert.Equal(["$0", "$50", "$100"], YLabels(Chart(100, a => { a.Labeler = v => $"${v}"; a.MinStep = 50; }).View));

        // a list labels whole indices only, however narrow the axis
        var view = new TestCartesianView(120, 300);
        // The X range 0..5 matches the six label indices, and the 120px width forces a step above
        // 1.
        view.AddSeries(0, 5, 0, 1);
        view.XAxis.Labels = ["mon", "tue", "wed", "thu", "fri", "sat"];
        view.XAxis.LabelsPaint = new SolidColorPaint(SKColors.Black);
        view.Core.Update();
        var texts = view.Texts(view.XAxis.LabelsPaint);
        Assert.NotEmpty(texts);
        Assert.All(texts, t => Assert.Contains(t, view.XAxis.Labels));
        Assert.Equal("mon", texts[0]);
        // An index with no entry in the list, such as 9 of six labels, gives an empty string.
        Assert.Equal(string.Empty, view.XAxis.GetLabelText(9));
    }

    [Fact]
    public void LabelsRotationTurnsTheLabelsAndTheirBand()
    {
        var view = new TestCartesianView();
        // X values up to a million make wide labels, so turning them upright changes the band's
        // height a lot.
        view.AddSeries(0, 1000000, 0, 1);
        view.XAxis.LabelsPaint = new SolidColorPaint(SKColors.Black);
        view.Core.Update();
        var flat = view.XAxis.Size.Height;

        view.XAxis.LabelsRotation = 90;
        view.Core.Update();
        Assert.True(view.XAxis.Size.Height > flat + 20);  // the band is now as tall as the labels are wide
        Assert.All(view.Geometries<SkiaSharpView.Drawing.Geometries.LabelGeometry>(view.XAxis.LabelsPaint),
            l => Assert.Equal(90, l.RotateTransform));
    }
}
