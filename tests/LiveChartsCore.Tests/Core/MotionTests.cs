/*
 * Checks how geometry properties animate. A value set while a transition is attached moves from
 * the value currently shown toward the new target as the geometry's CurrentTime advances, follows
 * the easing function, and lands on the target once the duration has passed. Each test sets
 * CurrentTime by hand and then reads the property. The small sealed subclasses draw nothing, so
 * only property values matter. CountingPaint lets the disposal test see how many times each
 * paint's DisposeTask ran.
 */
using System;
using LiveChartsCore.Drawing;
using LiveChartsCore.Motion;
using LiveChartsCore.Painting;
using LiveChartsCore.Physics;
using Xunit;

namespace LiveChartsCore.Tests.Core;

public class MotionTests
{
    /// <summary>
    /// Records the OnDisposed call so the paint-disposal test can check that it happened after the
    /// paints were disposed.
    /// </summary>
    private sealed class Arc : BaseSankeyArcSegmentGeometry
    {
        public bool Disposed;
        public override void Draw(DrawingContext context) { }
        internal override void OnDisposed() => Disposed = true;
    }

    private sealed class Ribbon : BaseSankeyChordRibbonGeometry
    {
        public override void Draw(DrawingContext context) { }
    }

    /// <summary>
    /// Counts DisposeTask calls but still runs the base DisposeTask, so each paint can be checked
    /// for exactly one disposal.
    /// </summary>
    private sealed class CountingPaint : Paint
    {
        public int Disposals;
        public override void InitializeTask(DrawingContext context) { }
        public override void Dispose() { }
        public override Paint CloneTask() => new CountingPaint();
        public override void DisposeTask() { Disposals++; base.DisposeTask(); }
    }

    [Fact]
    public void ArcPropertyMovesOverTheAnimationWithItsEasingAndLands()
    {
        var arc = new Arc();
        // Without a property name the animation applies to the arc's properties in general, so
        // SweepAngle and Color below both animate.
        arc.SetTransition(new Animation(EasingFunctions.QuadraticIn, TimeSpan.FromMilliseconds(100)));
        arc.CurrentTime = 1000;
        arc.SweepAngle = 80;

        Assert.Equal(0f, arc.SweepAngle);      // the first read starts the clock
        arc.CurrentTime = 1050;
        Assert.Equal(20f, arc.SweepAngle, 3);  // 80 * 0.5²
        // A transition that has not finished leaves the geometry marked as not valid.
        Assert.False(arc.IsValid);
        arc.CurrentTime = 1100;
        Assert.Equal(80f, arc.SweepAngle);

        // Once the value has landed, marking the geometry valid keeps both the value and the flag.
        arc.IsValid = true;
        Assert.Equal(80f, arc.SweepAngle);
        Assert.True(arc.IsValid);
    }

    [Fact]
    public void ChangeMidwayStartsFromTheShownValue()
    {
        var ribbon = new Ribbon();
        // Naming "CenterX" attaches the animation to that property only, which is why CenterY
        // further down takes its value at once.
        ribbon.SetTransition(new Animation(EasingFunctions.Linear, TimeSpan.FromMilliseconds(100)), "CenterX");
        ribbon.CurrentTime = 0;
        ribbon.CenterX = 100;
        _ = ribbon.CenterX;
        ribbon.CurrentTime = 50;
        ribbon.CenterX = 0;                     // from 50 back to 0
        _ = ribbon.CenterX;
        // At time 50 the first transition shows 50. The new target 0 then starts from 50, so
        // halfway through its 100 ms the value is 50 + (0 - 50) * 0.5 = 25.
        ribbon.CurrentTime = 100;
        Assert.Equal(25f, ribbon.CenterX, 3);

        ribbon.CenterY = 7;                      // no animation was set for CenterY
        Assert.Equal(7f, ribbon.CenterY);
    }

    [Fact]
    public void ColorMovesPerChannelAndCompleteTransitionLandsAtOnce()
    {
        var arc = new Arc();
        arc.SetTransition(new Animation(EasingFunctions.Linear, TimeSpan.FromMilliseconds(100)));
        arc.Color = new LvcColor(0, 0, 0);
        // Landing black at once makes the next change animate from black instead of from the
        // default colour.
        arc.CompleteTransition();
        arc.Color = new LvcColor(200, 100, 50);
        _ = arc.Color;
        arc.CurrentTime = 50;
        // Each channel interpolates on its own. At half time, 200, 100 and 50 become 100, 50 and
        // 25.
        Assert.Equal(new LvcColor(100, 50, 25), arc.Color);

        // Completing only the Color transition jumps it to the target without advancing
        // CurrentTime.
        arc.CompleteTransition("Color");
        Assert.Equal(new LvcColor(200, 100, 50), arc.Color);
    }

    [Fact]
    public void DefinitionsReadWriteAndFindMotionPropertiesByNameIncludingInherited()
    {
        var ribbon = new Ribbon();
        // The lookup goes by property name string. An unknown name gives null, as the last
        // assertion shows, so the '!' here relies on the name existing.
        var target = ribbon.GetPropertyDefinition("TargetP1Y")!;
        target.SetValue(ribbon, 12f);
        Assert.Equal(12f, ribbon.TargetP1Y);
        Assert.Equal(12f, target.GetValue(ribbon));
        Assert.Equal(typeof(float), target.Type);

        var x = ribbon.GetPropertyDefinition("X")!;     // from DrawnGeometry
        x.SetValue(ribbon, 3f);
        Assert.Equal(3f, ribbon.X);
        // The inherited X definition is the same instance as the one in the static
        // PropertyDefinitions map.
        Assert.Same(BaseSankeyChordRibbonGeometry.PropertyDefinitions["X"], x);

        var animation = new Animation(EasingFunctions.Linear, TimeSpan.FromSeconds(1));
        ribbon.SetTransition(animation, "SourceP0X");
        // SetTransition with a name gives the animation to that motion property only, and its
        // sibling SourceP0Y keeps none.
        Assert.Same(animation, BaseSankeyChordRibbonGeometry.SourceP0XProperty.GetMotionProperty(ribbon).Animation);
        Assert.Null(BaseSankeyChordRibbonGeometry.SourceP0YProperty.GetMotionProperty(ribbon).Animation);
        Assert.Null(ribbon.GetPropertyDefinition("Nope"));
    }

    [Fact]
    public void WrongTypeResetsToTheDefault()
    {
        var arc = new Arc { Color = new LvcColor(1, 2, 3), CenterX = 9 };
        // A value of the wrong type does not throw through the definition. The property falls back
        // to its default, which for a colour is LvcColor.Empty and differs from default(LvcColor).
        BaseSankeyArcSegmentGeometry.ColorProperty.SetValue(arc, "red");
        BaseSankeyArcSegmentGeometry.CenterXProperty.SetValue(arc, 5d);   // a double is not a float
        Assert.Equal(LvcColor.Empty, arc.Color);
        Assert.NotEqual(default, arc.Color);
        Assert.Equal(0f, arc.CenterX);

        var ribbon = new Ribbon { Color = new LvcColor(1, 2, 3) };
        // A null value is handled like a wrong type and also resets the colour to LvcColor.Empty.
        BaseSankeyChordRibbonGeometry.ColorProperty.SetValue(ribbon, null);
        Assert.Equal(LvcColor.Empty, ribbon.Color);
    }

    [Fact]
    public void DisposePaintsDisposesStrokeFillAndPaintThenCallsOnDisposed()
    {
        var stroke = new CountingPaint();
        var fill = new CountingPaint();
        var paint = new CountingPaint();
        var arc = new Arc { Stroke = stroke, Fill = fill };
        ((IDrawnElement)arc).Paint = paint;

        ((IDrawnElement)arc).DisposePaints();

        // Disposing through IDrawnElement runs DisposeTask once on the stroke, the fill and the
        // Paint set through the interface, and then calls OnDisposed.
        Assert.Equal(1, stroke.Disposals);
        Assert.Equal(1, fill.Disposals);
        Assert.Equal(1, paint.Disposals);
        Assert.True(arc.Disposed);

        ((IDrawnElement)new Arc()).DisposePaints();   // unset paints are skipped
    }
}
