/*
 * Tests drawn label visual elements hosted in headless Avalonia charts. The first test uses the
 * XAML wrapper. It checks that the text is drawn at its place with its paint and that its hit box
 * lines up. It then checks that a mouse press raises both the PointerDown event and the command,
 * and that changing the text redraws the label. The second test uses the core DrawnLabelVisual
 * directly. A pie chart checks that a centred label is hit only within its aligned box. A
 * cartesian chart checks that a label placed in chart values lands where the axes put the matching
 * data point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using LiveChartsCore.Drawing;
using LiveChartsCore.Generators;
using LiveChartsCore.Kernel.Events;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.SkiaSharpView.Avalonia;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.SkiaSharpView.Painting;
using LiveChartsCore.SkiaSharpView.VisualElements;
using LiveChartsCore.Tests.AvaloniaView;
using LiveChartsCore.VisualElements;
using SkiaSharp;
using Xunit;

namespace LiveChartsCore.Tests.Visuals;

public class DrawnLabelVisualTests
{
    /// <summary>
    /// Zero animation speed and one captured frame make geometries and hit boxes hold their final
    /// positions before the test reads them.
    /// </summary>
    private static Window Show(Control chart)
    {
        ((IChartView)chart).AnimationsSpeed = TimeSpan.Zero;
        var window = new Window { Width = 400, Height = 300, Content = chart };
        window.Show();
        _ = ChartHost.Frame(window);
        return window;
    }

    /// <summary>
    /// Gives the centre of a box, used as the position of a mouse press.
    /// </summary>
    private static Point Middle(LvcRectangle box) => new(box.X + box.Width / 2, box.Y + box.Height / 2);

    [AvaloniaFact]
    public void DrawnLabelVisual_draws_its_text_at_its_place_with_its_paint_and_raises_pointer_down()
    {
        var visual = new XamlDrawnLabelVisual
        {
            Text = "Peak", X = 60, Y = 40, TextSize = 30, Paint = new SolidColorPaint(SKColors.Magenta)
        };
        var pressed = new List<VisualElementEventArgs>();
        visual.PointerDown += (_, args) => pressed.Add(args);
        // The recording command keeps every parameter it is executed with, so the test can inspect
        // what the press passed in.
        var command = new RecordingCommand();
        visual.PointerDownCommand = command;
        var chart = new CartesianChart
        {
            Series = new SeriesCollection { new XamlLineSeries { Values = new[] { 1d, 2d } } },
            VisualElements = new VisualsCollection { visual }
        };
        var window = Show(chart);
        var frame = ChartHost.Frame(window);

        // Exactly one drawn label carries the text "Peak", and it must be the very label the
        // wrapper exposes.
        var label = Assert.Single(ChartHost.Drawn(chart).OfType<LabelGeometry>(), l => l.Text == "Peak");
        Assert.Same(visual.Label, label);
        Assert.Equal((60f, 40f, 30f), (label.X, label.Y, label.TextSize));
        var box = visual.GetHitBox();
        Assert.Equal((60f, 40f), (box.X, box.Y)); // aligned at its start, as the wrapper's defaults say
        // Four characters at size 30 should be wider than 40, and the box is at least as tall as
        // the text size.
        Assert.True(box.Width > 40 && box.Height >= 30);
        // Scans every pixel of the hit box and counts the strongly magenta ones. A count above 20
        // tolerates antialiased edges while proving that the paint was used.
        var magenta = Enumerable.Range((int)box.X, (int)box.Width)
            .SelectMany(x => Enumerable.Range((int)box.Y, (int)box.Height).Select(y => ChartHost.Pixel(frame, x, y)))
            .Count(c => c.R > 200 && c.B > 200 && c.G < 80);
        Assert.True(magenta > 20, $"{magenta} magenta pixels");

        // Pressing at the centre of the hit box should raise the event once and run the command
        // once.
        window.MouseDown(Middle(box), MouseButton.Left);

        var args = Assert.Single(pressed);
        Assert.Same(((IXamlWrapper<DrawnLabelVisual>)visual).WrappedObject, args.VisualElement);
        // The command receives a parameter pair whose first item is the same core element the
        // event reported.
        var parameter = Assert.IsType<CommandParameters<IInteractable, VisualElementEventArgs>>(Assert.Single(command.Parameters));
        Assert.Same(args.VisualElement, parameter.Arg1);

        visual.Text = "Peak of the week";      // written straight onto the label: the chart still redraws
        _ = ChartHost.Frame(window);
        // "Peak of the week" has 16 characters against the earlier 4, so the new box should be
        // more than twice as wide.
        Assert.True(visual.GetHitBox().Width > box.Width * 2);
    }

    [AvaloniaFact]
    public void Visual_elements_are_hit_by_their_aligned_box_in_every_chart_kind_and_placed_in_chart_values()
    {
        // The core class is used without the wrapper, so its text, size, place and alignment are
        // set on its Label.
        var centred = new DrawnLabelVisual();
        centred.Label.Text = "Total";
        centred.Label.TextSize = 20;
        centred.Label.X = 200;
        centred.Label.Y = 150;
        centred.Label.HorizontalAlign = Align.Middle;
        centred.Label.VerticalAlign = Align.Middle;
        var hits = 0;
        centred.PointerDown += (_, _) => hits++;
        var pie = new PieChart
        {
            Series = new SeriesCollection { new XamlPieSeries { Values = new[] { 1d }, InnerRadius = 80 } },
            VisualElements = new VisualsCollection { centred }
        };
        var window = Show(pie);

        // the label is centred on its place, so is its hit box
        var box = centred.GetHitBox();
        // With middle alignment on both axes, the hit box is centred on the label's place, (200,
        // 150).
        Assert.Equal(200, box.X + box.Width / 2, 1);
        Assert.Equal(150, box.Y + box.Height / 2, 1);
        // A press 3 pixels right of the box misses it, while a press 2 pixels inside its left edge
        // hits it.
        window.MouseDown(new Point(box.X + box.Width + 3, 150), MouseButton.Left);
        Assert.Equal(0, hits);
        window.MouseDown(new Point(box.X + 2, 150), MouseButton.Left);
        Assert.Equal(1, hits);

        // in chart values, a cartesian chart places the element where its axes put them
        var inValues = new DrawnLabelVisual { LocationUnit = MeasureUnit.ChartValues };
        inValues.Label.Text = "here";
        inValues.Label.X = 1;
        inValues.Label.Y = 4;
        var cartesian = new CartesianChart
        {
            Series = new SeriesCollection { new XamlLineSeries { Values = new[] { 2d, 4d, 3d } } },
            XAxes = new AxesCollection { new XamlAxis { MinLimit = 0, MaxLimit = 2 } },
            YAxes = new AxesCollection { new XamlAxis { MinLimit = 0, MaxLimit = 8 } },
            VisualElements = new VisualsCollection { inValues }
        };
        _ = Show(cartesian);
        // The point at index 1 has the value 4, so it sits at (1, 4), the same values the label
        // uses.
        var point = ChartHost.Points(cartesian.Series!.First(), cartesian)[1]; // the value 4 at index 1
        var visual = (CircleGeometry)point.Context.Visual!;
        // The circle's centre and the label's place must map to the same pixel, within a small
        // tolerance.
        Assert.Equal(visual.X + visual.Width / 2, inValues.Label.X, 1);
        Assert.Equal(visual.Y + visual.Height / 2, inValues.Label.Y, 1);
    }
}
