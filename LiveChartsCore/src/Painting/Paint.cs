using System;
using System.Collections.Generic;
using LiveChartsCore.Drawing;
using LiveChartsCore.Motion;

namespace LiveChartsCore.Painting;

/// <summary>
/// How elements are drawn (color, stroke, text style), and which elements it draws on each canvas.
/// A backend supplies the concrete paints.
/// </summary>
public abstract class Paint : Animatable, IDisposable
{
    private readonly Dictionary<object, HashSet<IDrawnElement>> _geometriesByCanvas = [];

    /// <summary>Gets or sets the drawing order: lower first.</summary>
    public double ZIndex { get; set; }

    /// <summary>Gets or sets the stroke width in pixels.</summary>
    public float StrokeThickness { get; set; } = 1f;

    /// <summary>Gets or sets whether the paint outlines its elements.</summary>
    public bool IsStroke { get; set; }

    /// <summary>Gets or sets whether the paint fills its elements.</summary>
    public bool IsFill { get; set; }

    /// <summary>Gets or sets whether edges are smoothed.</summary>
    public bool IsAntialias { get; set; } = true;

    /// <summary>Gets or sets whether drawing with this paint is skipped.</summary>
    public bool IsPaused { get; set; }

    /// <summary>Gets or sets the area drawing is clipped to; empty clips nothing.</summary>
    public LvcRectangle ClipRectangle { get; set; } = LvcRectangle.Empty;

    /// <summary>Prepares the backend's paint for drawing on the context.</summary>
    public abstract void InitializeTask(DrawingContext context);

    /// <summary>Releases what <see cref="InitializeTask"/> prepared.</summary>
    public abstract void Dispose();

    /// <summary>Returns a copy of the paint's style, holding no elements.</summary>
    public abstract Paint CloneTask();

    /// <summary>Gets the elements the paint draws on the canvas.</summary>
    public IEnumerable<IDrawnElement> GetGeometries(object canvas)
    {
        if (!_geometriesByCanvas.TryGetValue(canvas, out var set)) yield break;
        foreach (var g in new List<IDrawnElement>(set)) yield return g;
    }

    /// <summary>Adds an element the paint draws on the canvas.</summary>
    public void AddGeometryToPaintTask(object canvas, IDrawnElement geometry)
    {
        if (!_geometriesByCanvas.TryGetValue(canvas, out var set))
            _geometriesByCanvas[canvas] = set = [];
        _ = set.Add(geometry);
    }

    /// <summary>Removes an element from the canvas.</summary>
    public void RemoveGeometryFromPaintTask(object canvas, IDrawnElement geometry)
    {
        if (_geometriesByCanvas.TryGetValue(canvas, out var set)) _ = set.Remove(geometry);
    }

    /// <summary>Removes every element the paint draws on the canvas.</summary>
    public void ClearGeometriesFromPaintTask(object canvas) => _geometriesByCanvas.Remove(canvas);

    /// <summary>
    /// Releases the paint: it forgets the elements it drew on every canvas.
    /// </summary>
    public virtual void DisposeTask() => _geometriesByCanvas.Clear();

    /// <summary>A paint that stands for "use the default paint of the chart's theme".</summary>
    public static Paint Default { get; } = new DefaultPaint();

    private sealed class DefaultPaint : Paint
    {
        public override void InitializeTask(DrawingContext context) { }
        public override void Dispose() { }
        public override Paint CloneTask() => this;
    }
}
