/*
 * Holds the animatable state of a ribbon shape: a color, four points given as separate X and Y
 * values (SourceP0, SourceP1, TargetP0, TargetP1) and a center. Each value is kept in its own
 * motion property, and the public accessors read and write through it. The static
 * PropertyDefinition fields expose the same eleven values by name. Their setters fall back to the
 * motion property's DefaultValue when a value has the wrong type. PropertyDefinitions joins these
 * with DrawnGeometry's definitions, and GetPropertyDefinitions returns that single table for every
 * instance. The class is abstract with no drawing code; paint release runs through
 * IDrawnElement.DisposePaints and then the OnDisposed hook.
 */
namespace LiveChartsCore.Drawing;

public abstract class BaseSankeyChordRibbonGeometry : DrawnGeometry, IColoredGeometry, IDrawnElement
{
    /// <summary>
    /// The constructor replaces this instance with one seeded with LvcColor.Empty. That
    /// replacement's DefaultValue is what ColorProperty's setter uses when it receives something
    /// other than an LvcColor.
    /// </summary>
    private readonly LiveChartsCore.Motion.ColorMotionProperty _ColorMotionProperty = new LiveChartsCore.Motion.ColorMotionProperty(default(LvcColor));
    /// <summary>
    /// Every coordinate motion property starts at 0f. That 0f is also the fallback DefaultValue its
    /// PropertyDefinition setter uses for a value that is not a float.
    /// </summary>
    private readonly LiveChartsCore.Motion.FloatMotionProperty _SourceP0XMotionProperty = new LiveChartsCore.Motion.FloatMotionProperty(0f);
    private readonly LiveChartsCore.Motion.FloatMotionProperty _SourceP0YMotionProperty = new LiveChartsCore.Motion.FloatMotionProperty(0f);
    private readonly LiveChartsCore.Motion.FloatMotionProperty _SourceP1XMotionProperty = new LiveChartsCore.Motion.FloatMotionProperty(0f);
    private readonly LiveChartsCore.Motion.FloatMotionProperty _SourceP1YMotionProperty = new LiveChartsCore.Motion.FloatMotionProperty(0f);
    private readonly LiveChartsCore.Motion.FloatMotionProperty _TargetP0XMotionProperty = new LiveChartsCore.Motion.FloatMotionProperty(0f);
    private readonly LiveChartsCore.Motion.FloatMotionProperty _TargetP0YMotionProperty = new LiveChartsCore.Motion.FloatMotionProperty(0f);
    private readonly LiveChartsCore.Motion.FloatMotionProperty _TargetP1XMotionProperty = new LiveChartsCore.Motion.FloatMotionProperty(0f);
    private readonly LiveChartsCore.Motion.FloatMotionProperty _TargetP1YMotionProperty = new LiveChartsCore.Motion.FloatMotionProperty(0f);
    /// <summary>
    /// The center pair is stored separately from the four points and, like them, starts at 0f.
    /// </summary>
    private readonly LiveChartsCore.Motion.FloatMotionProperty _CenterXMotionProperty = new LiveChartsCore.Motion.FloatMotionProperty(0f);
    private readonly LiveChartsCore.Motion.FloatMotionProperty _CenterYMotionProperty = new LiveChartsCore.Motion.FloatMotionProperty(0f);
    
    /// <summary>
    /// Field initializers have already run when this body starts. The Color field is therefore
    /// reassigned here, which a readonly field allows only inside a constructor.
    /// </summary>
    protected BaseSankeyChordRibbonGeometry() : base()
    {
        _ColorMotionProperty = new LiveChartsCore.Motion.ColorMotionProperty(LvcColor.Empty);
    }

    /// <summary>
    /// Both get and set pass this geometry to the motion property, and every accessor below uses
    /// the same pattern. Changing a value therefore means going through SetMovement rather than
    /// touching a field.
    /// </summary>
    [global::LiveChartsCore.Generators.MotionProperty]
    public LvcColor Color { get { return _ColorMotionProperty.GetMovement(this); } set { _ColorMotionProperty.SetMovement(value, this); } }
    
    /// <summary>
    /// Each point is split into separate X and Y properties. As a result, each coordinate has its
    /// own motion property and its own PropertyDefinition, and can be set independently of its
    /// partner.
    /// </summary>
    [global::LiveChartsCore.Generators.MotionProperty]
    public float SourceP0X { get { return _SourceP0XMotionProperty.GetMovement(this); } set { _SourceP0XMotionProperty.SetMovement(value, this); } }
    
    [global::LiveChartsCore.Generators.MotionProperty]
    public float SourceP0Y { get { return _SourceP0YMotionProperty.GetMovement(this); } set { _SourceP0YMotionProperty.SetMovement(value, this); } }
    
    [global::LiveChartsCore.Generators.MotionProperty]
    public float SourceP1X { get { return _SourceP1XMotionProperty.GetMovement(this); } set { _SourceP1XMotionProperty.SetMovement(value, this); } }
    
    [global::LiveChartsCore.Generators.MotionProperty]
    public float SourceP1Y { get { return _SourceP1YMotionProperty.GetMovement(this); } set { _SourceP1YMotionProperty.SetMovement(value, this); } }
    
    /// <summary>
    /// The target points mirror the source points: two points, each split into an X and a Y
    /// coordinate.
    /// </summary>
    [global::LiveChartsCore.Generators.MotionProperty]
    public float TargetP0X { get { return _TargetP0XMotionProperty.GetMovement(this); } set { _TargetP0XMotionProperty.SetMovement(value, this); } }
    
    [global::LiveChartsCore.Generators.MotionProperty]
    public float TargetP0Y { get { return _TargetP0YMotionProperty.GetMovement(this); } set { _TargetP0YMotionProperty.SetMovement(value, this); } }
    
    [global::LiveChartsCore.Generators.MotionProperty]
    public float TargetP1X { get { return _TargetP1XMotionProperty.GetMovement(this); } set { _TargetP1XMotionProperty.SetMovement(value, this); } }
    
    [global::LiveChartsCore.Generators.MotionProperty]
    public float TargetP1Y { get { return _TargetP1YMotionProperty.GetMovement(this); } set { _TargetP1YMotionProperty.SetMovement(value, this); } }
    
    [global::LiveChartsCore.Generators.MotionProperty]
    public float CenterX { get { return _CenterXMotionProperty.GetMovement(this); } set { _CenterXMotionProperty.SetMovement(value, this); } }
    
    [global::LiveChartsCore.Generators.MotionProperty]
    public float CenterY { get { return _CenterYMotionProperty.GetMovement(this); } set { _CenterYMotionProperty.SetMovement(value, this); } }

    /// <summary>
    /// This is an explicit interface implementation, reachable only through an IDrawnElement
    /// reference. Stroke, Fill and Paint are each skipped when null. OnDisposed is called last,
    /// after all three paints have been handled.
    /// </summary>
    void IDrawnElement.DisposePaints()
    {
        Stroke?.DisposeTask();
        Fill?.DisposeTask();
        ((IDrawnElement)this).Paint?.DisposeTask();
        OnDisposed();
    }
    
    /// <summary>
    /// Empty by default. Being internal virtual, it can only be overridden by code that sees this
    /// assembly's internals; an override runs after the paints have been handled.
    /// </summary>
    internal virtual void OnDisposed() { }

    /// <summary>
    /// The getter returns the current Color, and the setter applies a boxed LvcColor. Any other
    /// object, including null, resets Color to the motion property's DefaultValue. The third
    /// delegate returns the motion property object itself.
    /// </summary>
    public static readonly LiveChartsCore.Motion.PropertyDefinition ColorProperty = new LiveChartsCore.Motion.PropertyDefinition("Color", typeof(LvcColor), (g) => ((BaseSankeyChordRibbonGeometry)g).Color, (g, v) => ((BaseSankeyChordRibbonGeometry)g).Color = v is LvcColor v0 ? v0 : ((BaseSankeyChordRibbonGeometry)g)._ColorMotionProperty.DefaultValue, (g) => ((BaseSankeyChordRibbonGeometry)g)._ColorMotionProperty);
    /// <summary>
    /// Example: a boxed 10f sets SourceP0X to 10. A boxed double 10.0 is not a float, so SourceP0X
    /// becomes the DefaultValue 0f instead.
    /// </summary>
    public static readonly LiveChartsCore.Motion.PropertyDefinition SourceP0XProperty = new LiveChartsCore.Motion.PropertyDefinition("SourceP0X", typeof(float), (g) => ((BaseSankeyChordRibbonGeometry)g).SourceP0X, (g, v) => ((BaseSankeyChordRibbonGeometry)g).SourceP0X = v is float v0 ? v0 : ((BaseSankeyChordRibbonGeometry)g)._SourceP0XMotionProperty.DefaultValue, (g) => ((BaseSankeyChordRibbonGeometry)g)._SourceP0XMotionProperty);
    public static readonly LiveChartsCore.Motion.PropertyDefinition SourceP0YProperty = new LiveChartsCore.Motion.PropertyDefinition("SourceP0Y", typeof(float), (g) => ((BaseSankeyChordRibbonGeometry)g).SourceP0Y, (g, v) => ((BaseSankeyChordRibbonGeometry)g).SourceP0Y = v is float v0 ? v0 : ((BaseSankeyChordRibbonGeometry)g)._SourceP0YMotionProperty.DefaultValue, (g) => ((BaseSankeyChordRibbonGeometry)g)._SourceP0YMotionProperty);
    public static readonly LiveChartsCore.Motion.PropertyDefinition SourceP1XProperty = new LiveChartsCore.Motion.PropertyDefinition("SourceP1X", typeof(float), (g) => ((BaseSankeyChordRibbonGeometry)g).SourceP1X, (g, v) => ((BaseSankeyChordRibbonGeometry)g).SourceP1X = v is float v0 ? v0 : ((BaseSankeyChordRibbonGeometry)g)._SourceP1XMotionProperty.DefaultValue, (g) => ((BaseSankeyChordRibbonGeometry)g)._SourceP1XMotionProperty);
    public static readonly LiveChartsCore.Motion.PropertyDefinition SourceP1YProperty = new LiveChartsCore.Motion.PropertyDefinition("SourceP1Y", typeof(float), (g) => ((BaseSankeyChordRibbonGeometry)g).SourceP1Y, (g, v) => ((BaseSankeyChordRibbonGeometry)g).SourceP1Y = v is float v0 ? v0 : ((BaseSankeyChordRibbonGeometry)g)._SourceP1YMotionProperty.DefaultValue, (g) => ((BaseSankeyChordRibbonGeometry)g)._SourceP1YMotionProperty);
    public static readonly LiveChartsCore.Motion.PropertyDefinition TargetP0XProperty = new LiveChartsCore.Motion.PropertyDefinition("TargetP0X", typeof(float), (g) => ((BaseSankeyChordRibbonGeometry)g).TargetP0X, (g, v) => ((BaseSankeyChordRibbonGeometry)g).TargetP0X = v is float v0 ? v0 : ((BaseSankeyChordRibbonGeometry)g)._TargetP0XMotionProperty.DefaultValue, (g) => ((BaseSankeyChordRibbonGeometry)g)._TargetP0XMotionProperty);
    public static readonly LiveChartsCore.Motion.PropertyDefinition TargetP0YProperty = new LiveChartsCore.Motion.PropertyDefinition("TargetP0Y", typeof(float), (g) => ((BaseSankeyChordRibbonGeometry)g).TargetP0Y, (g, v) => ((BaseSankeyChordRibbonGeometry)g).TargetP0Y = v is float v0 ? v0 : ((BaseSankeyChordRibbonGeometry)g)._TargetP0YMotionProperty.DefaultValue, (g) => ((BaseSankeyChordRibbonGeometry)g)._TargetP0YMotionProperty);
    public static readonly LiveChartsCore.Motion.PropertyDefinition TargetP1XProperty = new LiveChartsCore.Motion.PropertyDefinition("TargetP1X", typeof(float), (g) => ((BaseSankeyChordRibbonGeometry)g).TargetP1X, (g, v) => ((BaseSankeyChordRibbonGeometry)g).TargetP1X = v is float v0 ? v0 : ((BaseSankeyChordRibbonGeometry)g)._TargetP1XMotionProperty.DefaultValue, (g) => ((BaseSankeyChordRibbonGeometry)g)._TargetP1XMotionProperty);
    public static readonly LiveChartsCore.Motion.PropertyDefinition TargetP1YProperty = new LiveChartsCore.Motion.PropertyDefinition("TargetP1Y", typeof(float), (g) => ((BaseSankeyChordRibbonGeometry)g).TargetP1Y, (g, v) => ((BaseSankeyChordRibbonGeometry)g).TargetP1Y = v is float v0 ? v0 : ((BaseSankeyChordRibbonGeometry)g)._TargetP1YMotionProperty.DefaultValue, (g) => ((BaseSankeyChordRibbonGeometry)g)._TargetP1YMotionProperty);
    /// <summary>
    /// The center definitions follow the same rules as the point coordinates, including the 0f
    /// fallback for non-float values.
    /// </summary>
    public static readonly LiveChartsCore.Motion.PropertyDefinition CenterXProperty = new LiveChartsCore.Motion.PropertyDefinition("CenterX", typeof(float), (g) => ((BaseSankeyChordRibbonGeometry)g).CenterX, (g, v) => ((BaseSankeyChordRibbonGeometry)g).CenterX = v is float v0 ? v0 : ((BaseSankeyChordRibbonGeometry)g)._CenterXMotionProperty.DefaultValue, (g) => ((BaseSankeyChordRibbonGeometry)g)._CenterXMotionProperty);
    public static readonly LiveChartsCore.Motion.PropertyDefinition CenterYProperty = new LiveChartsCore.Motion.PropertyDefinition("CenterY", typeof(float), (g) => ((BaseSankeyChordRibbonGeometry)g).CenterY, (g, v) => ((BaseSankeyChordRibbonGeometry)g).CenterY = v is float v0 ? v0 : ((BaseSankeyChordRibbonGeometry)g)._CenterYMotionProperty.DefaultValue, (g) => ((BaseSankeyChordRibbonGeometry)g)._CenterYMotionProperty);
    /// <summary>
    /// Static initializers run in text order, so all eleven definitions above are already assigned
    /// when this table is built; declaring it earlier would store null entries. The table is built
    /// once and is shared by every instance.
    /// </summary>
    public static System.Collections.Generic.Dictionary<string, LiveChartsCore.Motion.PropertyDefinition> PropertyDefinitions { get; } = Animatable.Merge(
        new System.Collections.Generic.Dictionary<string, LiveChartsCore.Motion.PropertyDefinition>
        {
            {"Color", ColorProperty}, {"SourceP0X", SourceP0XProperty}, {"SourceP0Y", SourceP0YProperty}, {"SourceP1X", SourceP1XProperty}, {"SourceP1Y", SourceP1YProperty}, {"TargetP0X", TargetP0XProperty}, {"TargetP0Y", TargetP0YProperty}, {"TargetP1X", TargetP1XProperty}, {"TargetP1Y", TargetP1YProperty}, {"CenterX", CenterXProperty}, {"CenterY", CenterYProperty}
        }, DrawnGeometry.PropertyDefinitions);

    /// <summary>
    /// Returns the shared static table, not a per-instance copy. Every ribbon therefore resolves
    /// property names against the same set of definitions.
    /// </summary>
    protected override System.Collections.Generic.Dictionary<string, LiveChartsCore.Motion.PropertyDefinition> GetPropertyDefinitions() => PropertyDefinitions;
}
