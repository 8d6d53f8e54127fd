/*
 * Holds the animatable state of an arc segment shape: a color plus seven float values (center,
 * inner and outer radius, start and sweep angle, corner radius). Each value lives in its own
 * motion property, and the public getters and setters read and write through it. The static
 * PropertyDefinition fields give name-based access to the same values. PropertyDefinitions joins
 * them with DrawnGeometry's definitions, so GetPropertyDefinitions can hand one shared table to
 * the base class. The class is abstract and draws nothing itself; releasing paints goes through
 * IDrawnElement.DisposePaints, which ends in the OnDisposed hook.
 */
namespace LiveChartsCore.Drawing;

public abstract class BaseSankeyArcSegmentGeometry : DrawnGeometry, IColoredGeometry, IDrawnElement
{
    /// <summary>
    /// The constructor replaces this instance with one seeded with LvcColor.Empty. As a result, the
    /// DefaultValue used by ColorProperty's setter fallback comes from LvcColor.Empty, not from
    /// default(LvcColor).
    /// </summary>
    private readonly LiveChartsCore.Motion.ColorMotionProperty _ColorMotionProperty = new LiveChartsCore.Motion.ColorMotionProperty(default(LvcColor));
    /// <summary>
    /// Each float motion property starts at 0f. That 0f is also the DefaultValue the matching
    /// PropertyDefinition setter falls back to when it is handed a value that is not a float.
    /// </summary>
    private readonly LiveChartsCore.Motion.FloatMotionProperty _CenterXMotionProperty = new LiveChartsCore.Motion.FloatMotionProperty(0f);
    private readonly LiveChartsCore.Motion.FloatMotionProperty _CenterYMotionProperty = new LiveChartsCore.Motion.FloatMotionProperty(0f);
    private readonly LiveChartsCore.Motion.FloatMotionProperty _InnerRadiusMotionProperty = new LiveChartsCore.Motion.FloatMotionProperty(0f);
    private readonly LiveChartsCore.Motion.FloatMotionProperty _OuterRadiusMotionProperty = new LiveChartsCore.Motion.FloatMotionProperty(0f);
    private readonly LiveChartsCore.Motion.FloatMotionProperty _StartAngleMotionProperty = new LiveChartsCore.Motion.FloatMotionProperty(0f);
    private readonly LiveChartsCore.Motion.FloatMotionProperty _SweepAngleMotionProperty = new LiveChartsCore.Motion.FloatMotionProperty(0f);
    private readonly LiveChartsCore.Motion.FloatMotionProperty _CornerRadiusMotionProperty = new LiveChartsCore.Motion.FloatMotionProperty(0f);
    
    /// <summary>
    /// Field initializers run before this body, so the reassignment below is the value that
    /// remains. A readonly field can only be reassigned inside a constructor like this one.
    /// </summary>
    protected BaseSankeyArcSegmentGeometry() : base()
    {
        _ColorMotionProperty = new LiveChartsCore.Motion.ColorMotionProperty(LvcColor.Empty);
    }

    /// <summary>
    /// Reads and writes go through the motion property, with this geometry passed in, so no
    /// separate copy of the value is kept on the geometry. The seven float properties below follow
    /// the same pattern.
    /// </summary>
    [global::LiveChartsCore.Generators.MotionProperty]
    public LvcColor Color { get { return _ColorMotionProperty.GetMovement(this); } set { _ColorMotionProperty.SetMovement(value, this); } }
    
    [global::LiveChartsCore.Generators.MotionProperty]
    public float CenterX { get { return _CenterXMotionProperty.GetMovement(this); } set { _CenterXMotionProperty.SetMovement(value, this); } }
    
    [global::LiveChartsCore.Generators.MotionProperty]
    public float CenterY { get { return _CenterYMotionProperty.GetMovement(this); } set { _CenterYMotionProperty.SetMovement(value, this); } }
    
    [global::LiveChartsCore.Generators.MotionProperty]
    public float InnerRadius { get { return _InnerRadiusMotionProperty.GetMovement(this); } set { _InnerRadiusMotionProperty.SetMovement(value, this); } }
    
    [global::LiveChartsCore.Generators.MotionProperty]
    public float OuterRadius { get { return _OuterRadiusMotionProperty.GetMovement(this); } set { _OuterRadiusMotionProperty.SetMovement(value, this); } }
    
    [global::LiveChartsCore.Generators.MotionProperty]
    public float StartAngle { get { return _StartAngleMotionProperty.GetMovement(this); } set { _StartAngleMotionProperty.SetMovement(value, this); } }
    
    [global::LiveChartsCore.Generators.MotionProperty]
    public float SweepAngle { get { return _SweepAngleMotionProperty.GetMovement(this); } set { _SweepAngleMotionProperty.SetMovement(value, this); } }
    
    [global::LiveChartsCore.Generators.MotionProperty]
    public float CornerRadius { get { return _CornerRadiusMotionProperty.GetMovement(this); } set { _CornerRadiusMotionProperty.SetMovement(value, this); } }

    /// <summary>
    /// This is an explicit interface implementation, so it can only be called through an
    /// IDrawnElement reference. Each of Stroke, Fill and Paint is skipped when null. OnDisposed
    /// runs last, after all three paints have been handled.
    /// </summary>
    void IDrawnElement.DisposePaints()
    {
        Stroke?.DisposeTask();
        Fill?.DisposeTask();
        ((IDrawnElement)this).Paint?.DisposeTask();
        OnDisposed();
    }
    
    /// <summary>
    /// Empty by default. Because it is internal virtual, an override can only come from code that
    /// sees this assembly's internals; such an override adds cleanup after the paints.
    /// </summary>
    internal virtual void OnDisposed() { }

    /// <summary>
    /// The setter takes an object. A boxed LvcColor is applied; anything else, including null,
    /// resets Color to the motion property's DefaultValue. The last delegate hands out the motion
    /// property itself rather than its value.
    /// </summary>
    public static readonly LiveChartsCore.Motion.PropertyDefinition ColorProperty = new LiveChartsCore.Motion.PropertyDefinition("Color", typeof(LvcColor), (g) => ((BaseSankeyArcSegmentGeometry)g).Color, (g, v) => ((BaseSankeyArcSegmentGeometry)g).Color = v is LvcColor v0 ? v0 : ((BaseSankeyArcSegmentGeometry)g)._ColorMotionProperty.DefaultValue, (g) => ((BaseSankeyArcSegmentGeometry)g)._ColorMotionProperty);
    /// <summary>
    /// Example: a boxed 2.5f sets CenterX to 2.5. A boxed int 5 or double 2.5 fails the float type
    /// test, so CenterX is set to 0f instead.
    /// </summary>
    public static readonly LiveChartsCore.Motion.PropertyDefinition CenterXProperty = new LiveChartsCore.Motion.PropertyDefinition("CenterX", typeof(float), (g) => ((BaseSankeyArcSegmentGeometry)g).CenterX, (g, v) => ((BaseSankeyArcSegmentGeometry)g).CenterX = v is float v0 ? v0 : ((BaseSankeyArcSegmentGeometry)g)._CenterXMotionProperty.DefaultValue, (g) => ((BaseSankeyArcSegmentGeometry)g)._CenterXMotionProperty);
    public static readonly LiveChartsCore.Motion.PropertyDefinition CenterYProperty = new LiveChartsCore.Motion.PropertyDefinition("CenterY", typeof(float), (g) => ((BaseSankeyArcSegmentGeometry)g).CenterY, (g, v) => ((BaseSankeyArcSegmentGeometry)g).CenterY = v is float v0 ? v0 : ((BaseSankeyArcSegmentGeometry)g)._CenterYMotionProperty.DefaultValue, (g) => ((BaseSankeyArcSegmentGeometry)g)._CenterYMotionProperty);
    public static readonly LiveChartsCore.Motion.PropertyDefinition InnerRadiusProperty = new LiveChartsCore.Motion.PropertyDefinition("InnerRadius", typeof(float), (g) => ((BaseSankeyArcSegmentGeometry)g).InnerRadius, (g, v) => ((BaseSankeyArcSegmentGeometry)g).InnerRadius = v is float v0 ? v0 : ((BaseSankeyArcSegmentGeometry)g)._InnerRadiusMotionProperty.DefaultValue, (g) => ((BaseSankeyArcSegmentGeometry)g)._InnerRadiusMotionProperty);
    public static readonly LiveChartsCore.Motion.PropertyDefinition OuterRadiusProperty = new LiveChartsCore.Motion.PropertyDefinition("OuterRadius", typeof(float), (g) => ((BaseSankeyArcSegmentGeometry)g).OuterRadius, (g, v) => ((BaseSankeyArcSegmentGeometry)g).OuterRadius = v is float v0 ? v0 : ((BaseSankeyArcSegmentGeometry)g)._OuterRadiusMotionProperty.DefaultValue, (g) => ((BaseSankeyArcSegmentGeometry)g)._OuterRadiusMotionProperty);
    public static readonly LiveChartsCore.Motion.PropertyDefinition StartAngleProperty = new LiveChartsCore.Motion.PropertyDefinition("StartAngle", typeof(float), (g) => ((BaseSankeyArcSegmentGeometry)g).StartAngle, (g, v) => ((BaseSankeyArcSegmentGeometry)g).StartAngle = v is float v0 ? v0 : ((BaseSankeyArcSegmentGeometry)g)._StartAngleMotionProperty.DefaultValue, (g) => ((BaseSankeyArcSegmentGeometry)g)._StartAngleMotionProperty);
    public static readonly LiveChartsCore.Motion.PropertyDefinition SweepAngleProperty = new LiveChartsCore.Motion.PropertyDefinition("SweepAngle", typeof(float), (g) => ((BaseSankeyArcSegmentGeometry)g).SweepAngle, (g, v) => ((BaseSankeyArcSegmentGeometry)g).SweepAngle = v is float v0 ? v0 : ((BaseSankeyArcSegmentGeometry)g)._SweepAngleMotionProperty.DefaultValue, (g) => ((BaseSankeyArcSegmentGeometry)g)._SweepAngleMotionProperty);
    public static readonly LiveChartsCore.Motion.PropertyDefinition CornerRadiusProperty = new LiveChartsCore.Motion.PropertyDefinition("CornerRadius", typeof(float), (g) => ((BaseSankeyArcSegmentGeometry)g).CornerRadius, (g, v) => ((BaseSankeyArcSegmentGeometry)g).CornerRadius = v is float v0 ? v0 : ((BaseSankeyArcSegmentGeometry)g)._CornerRadiusMotionProperty.DefaultValue, (g) => ((BaseSankeyArcSegmentGeometry)g)._CornerRadiusMotionProperty);
    /// <summary>
    /// Static initializers run in text order, so the eight definitions above already exist when
    /// this table is built; moving this property above them would store null entries. Each key
    /// repeats the name given to its PropertyDefinition, and the two must be kept in step. The
    /// table is built once and shared by every instance.
    /// </summary>
    public static System.Collections.Generic.Dictionary<string, LiveChartsCore.Motion.PropertyDefinition> PropertyDefinitions { get; } = Animatable.Merge(
        new System.Collections.Generic.Dictionary<string, LiveChartsCore.Motion.PropertyDefinition>
        {
            {"Color", ColorProperty}, {"CenterX", CenterXProperty}, {"CenterY", CenterYProperty}, {"InnerRadius", InnerRadiusProperty}, {"OuterRadius", OuterRadiusProperty}, {"StartAngle", StartAngleProperty}, {"SweepAngle", SweepAngleProperty}, {"CornerRadius", CornerRadiusProperty}
        }, DrawnGeometry.PropertyDefinitions);

    /// <summary>
    /// Returns the shared static table rather than a per-instance copy, so every arc segment sees
    /// the same definitions.
    /// </summary>
    protected override System.Collections.Generic.Dictionary<string, LiveChartsCore.Motion.PropertyDefinition> GetPropertyDefinitions() => PropertyDefinitions;
}
