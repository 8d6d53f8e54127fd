using System.Collections.Generic;
using LiveChartsCore.Generators;
using LiveChartsCore.Motion;
using LiveChartsCore.Painting;

namespace LiveChartsCore.Drawing;

/// <summary>
/// The base of every geometry: an animated position, opacity and transform, drawn by the paint
/// that holds it, or by its own <see cref="Stroke"/> and <see cref="Fill"/>.
/// </summary>
public abstract class DrawnGeometry : Animatable, IDrawnElement
{
    private readonly FloatMotionProperty _xMotionProperty = new(0f);
    private readonly FloatMotionProperty _yMotionProperty = new(0f);
    private readonly FloatMotionProperty _opacityMotionProperty = new(1f);
    private readonly FloatMotionProperty _rotateMotionProperty = new(0f);
    private readonly PointMotionProperty _translateMotionProperty = new(new LvcPoint(0, 0));
    private readonly PointMotionProperty _scaleMotionProperty = new(new LvcPoint(1, 1));
    private readonly PointMotionProperty _transformOriginMotionProperty = new(new LvcPoint(0.5f, 0.5f));
    private readonly PointMotionProperty _skewMotionProperty = new(new LvcPoint(0, 0));

    /// <inheritdoc/>
    [MotionProperty]
    public float X { get => _xMotionProperty.GetMovement(this); set => _xMotionProperty.SetMovement(value, this); }

    /// <inheritdoc/>
    [MotionProperty]
    public float Y { get => _yMotionProperty.GetMovement(this); set => _yMotionProperty.SetMovement(value, this); }

    /// <inheritdoc/>
    [MotionProperty]
    public float Opacity { get => _opacityMotionProperty.GetMovement(this); set => _opacityMotionProperty.SetMovement(value, this); }

    /// <summary>Gets or sets the rotation in degrees, around <see cref="TransformOrigin"/>.</summary>
    [MotionProperty]
    public float RotateTransform { get => _rotateMotionProperty.GetMovement(this); set => _rotateMotionProperty.SetMovement(value, this); }

    /// <summary>Gets or sets a translation applied when drawn.</summary>
    [MotionProperty]
    public LvcPoint TranslateTransform { get => _translateMotionProperty.GetMovement(this); set => _translateMotionProperty.SetMovement(value, this); }

    /// <summary>Gets or sets a scale applied when drawn, around <see cref="TransformOrigin"/>.</summary>
    [MotionProperty]
    public LvcPoint ScaleTransform { get => _scaleMotionProperty.GetMovement(this); set => _scaleMotionProperty.SetMovement(value, this); }

    /// <summary>Gets or sets the origin of rotation and scale, relative to the measured size (0.5, 0.5 is the centre).</summary>
    [MotionProperty]
    public LvcPoint TransformOrigin { get => _transformOriginMotionProperty.GetMovement(this); set => _transformOriginMotionProperty.SetMovement(value, this); }

    /// <summary>Gets or sets a skew applied when drawn, in degrees on each axis.</summary>
    [MotionProperty]
    public LvcPoint SkewTransform { get => _skewMotionProperty.GetMovement(this); set => _skewMotionProperty.SetMovement(value, this); }

    /// <summary>Gets whether the geometry is rotated, scaled, skewed or translated.</summary>
    public bool HasTransform
    {
        get
        {
            var s = ScaleTransform;
            var t = TranslateTransform;
            var k = SkewTransform;
            return RotateTransform != 0 || s.X != 1 || s.Y != 1 || t.X != 0 || t.Y != 0 || k.X != 0 || k.Y != 0;
        }
    }

    /// <summary>Gets or sets the shadow drawn under the geometry; null draws none.</summary>
    public LvcDropShadow? DropShadow { get; set; }

    /// <summary>Gets or sets the area the geometry is clipped to; empty clips nothing.</summary>
    public LvcRectangle ClippingBounds { get; set; } = LvcRectangle.Empty;

    /// <inheritdoc/>
    public Paint? Stroke { get; set; }

    /// <inheritdoc/>
    public Paint? Fill { get; set; }

    /// <inheritdoc/>
    public Paint? Paint { get; set; }

    /// <summary>The definitions of the properties every geometry has.</summary>
    public static Dictionary<string, PropertyDefinition> PropertyDefinitions { get; } = new()
    {
        { nameof(X), new(nameof(X), typeof(float), g => ((DrawnGeometry)g).X, (g, v) => ((DrawnGeometry)g).X = v is float f ? f : 0f, g => ((DrawnGeometry)g)._xMotionProperty) },
        { nameof(Y), new(nameof(Y), typeof(float), g => ((DrawnGeometry)g).Y, (g, v) => ((DrawnGeometry)g).Y = v is float f ? f : 0f, g => ((DrawnGeometry)g)._yMotionProperty) },
        { nameof(Opacity), new(nameof(Opacity), typeof(float), g => ((DrawnGeometry)g).Opacity, (g, v) => ((DrawnGeometry)g).Opacity = v is float f ? f : 1f, g => ((DrawnGeometry)g)._opacityMotionProperty) },
        { nameof(RotateTransform), new(nameof(RotateTransform), typeof(float), g => ((DrawnGeometry)g).RotateTransform, (g, v) => ((DrawnGeometry)g).RotateTransform = v is float f ? f : 0f, g => ((DrawnGeometry)g)._rotateMotionProperty) },
        { nameof(TranslateTransform), new(nameof(TranslateTransform), typeof(LvcPoint), g => ((DrawnGeometry)g).TranslateTransform, (g, v) => ((DrawnGeometry)g).TranslateTransform = v is LvcPoint p ? p : new LvcPoint(0, 0), g => ((DrawnGeometry)g)._translateMotionProperty) },
        { nameof(ScaleTransform), new(nameof(ScaleTransform), typeof(LvcPoint), g => ((DrawnGeometry)g).ScaleTransform, (g, v) => ((DrawnGeometry)g).ScaleTransform = v is LvcPoint p ? p : new LvcPoint(1, 1), g => ((DrawnGeometry)g)._scaleMotionProperty) },
        { nameof(SkewTransform), new(nameof(SkewTransform), typeof(LvcPoint), g => ((DrawnGeometry)g).SkewTransform, (g, v) => ((DrawnGeometry)g).SkewTransform = v is LvcPoint p ? p : new LvcPoint(0, 0), g => ((DrawnGeometry)g)._skewMotionProperty) },
        { nameof(TransformOrigin), new(nameof(TransformOrigin), typeof(LvcPoint), g => ((DrawnGeometry)g).TransformOrigin, (g, v) => ((DrawnGeometry)g).TransformOrigin = v is LvcPoint p ? p : new LvcPoint(0.5f, 0.5f), g => ((DrawnGeometry)g)._transformOriginMotionProperty) },
    };

    /// <inheritdoc/>
    protected override Dictionary<string, PropertyDefinition> GetPropertyDefinitions() => PropertyDefinitions;

    /// <inheritdoc/>
    public abstract void Draw(DrawingContext context);

    /// <inheritdoc/>
    public virtual LvcSize Measure() => new(0f, 0f);

    /// <inheritdoc/>
    public virtual void DisposePaints()
    {
        Stroke?.DisposeTask();
        Fill?.DisposeTask();
        Paint?.DisposeTask();
    }
}

/// <summary>
/// A geometry with an animated width and height.
/// </summary>
public abstract class BoundedDrawnGeometry : DrawnGeometry
{
    private readonly FloatMotionProperty _widthMotionProperty = new(0f);
    private readonly FloatMotionProperty _heightMotionProperty = new(0f);

    /// <summary>Gets or sets the width.</summary>
    [MotionProperty]
    public float Width { get => _widthMotionProperty.GetMovement(this); set => _widthMotionProperty.SetMovement(value, this); }

    /// <summary>Gets or sets the height.</summary>
    [MotionProperty]
    public float Height { get => _heightMotionProperty.GetMovement(this); set => _heightMotionProperty.SetMovement(value, this); }

    /// <summary>The definitions of the bounded geometry's properties, inherited ones included.</summary>
    public static new Dictionary<string, PropertyDefinition> PropertyDefinitions { get; } = Merge(new()
    {
        { nameof(Width), new(nameof(Width), typeof(float), g => ((BoundedDrawnGeometry)g).Width, (g, v) => ((BoundedDrawnGeometry)g).Width = v is float f ? f : 0f, g => ((BoundedDrawnGeometry)g)._widthMotionProperty) },
        { nameof(Height), new(nameof(Height), typeof(float), g => ((BoundedDrawnGeometry)g).Height, (g, v) => ((BoundedDrawnGeometry)g).Height = v is float f ? f : 0f, g => ((BoundedDrawnGeometry)g)._heightMotionProperty) },
    }, DrawnGeometry.PropertyDefinitions);

    /// <inheritdoc/>
    protected override Dictionary<string, PropertyDefinition> GetPropertyDefinitions() => PropertyDefinitions;

    /// <inheritdoc/>
    public override LvcSize Measure() => new(Width, Height);
}
