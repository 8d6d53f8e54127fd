using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using LiveChartsCore.Drawing;
using LiveChartsCore.Painting;

namespace LiveChartsCore.Motion;

/// <summary>
/// The canvas a chart draws on: it keeps the paints with their elements and draws them, in
/// <see cref="Paint.ZIndex"/> order, on each frame until every animation has landed.
/// </summary>
public class CoreMotionCanvas : IDisposable
{
    private readonly HashSet<Paint> _paints = [];
    private readonly Stopwatch _clock = Stopwatch.StartNew();

    /// <summary>Gets or sets the object that frames and chart updates lock on.</summary>
    public object Sync { get; set; } = new();

    /// <summary>Gets whether the last frame left nothing moving.</summary>
    public bool IsValid { get; private set; }

    /// <summary>Gets or sets a fixed clock in milliseconds (for tests); null uses real time.</summary>
    public Func<long>? Clock { get; set; }

    /// <summary>Raised when the canvas needs a new frame.</summary>
    public event Action<CoreMotionCanvas>? Invalidated;

    /// <summary>Gets the paints on the canvas.</summary>
    public IEnumerable<Paint> Paints => _paints;

    /// <summary>Draws a frame: each paint in ZIndex order, then each of its elements.</summary>
    public void DrawFrame(DrawingContext context)
    {
        lock (Sync)
        {
            var time = Clock?.Invoke() ?? _clock.ElapsedMilliseconds;
            var isValid = true;
            context.OnBeginDraw();

            foreach (var paint in _paints.OrderBy(p => p.ZIndex).ToArray())
            {
                paint.IsValid = true;
                paint.CurrentTime = time;
                if (paint.IsPaused) continue;
                context.SelectPaint(paint);

                foreach (var element in paint.GetGeometries(this))
                {
                    element.IsValid = true;
                    element.CurrentTime = time;
                    context.Draw(element);
                    isValid &= element.IsValid;
                    if (element.IsValid && element.RemoveOnCompleted)
                        paint.RemoveGeometryFromPaintTask(this, element);
                }

                context.ClearPaintSelection(paint);
                isValid &= paint.IsValid;
                if (paint.IsValid && paint.RemoveOnCompleted) _ = _paints.Remove(paint);
            }

            context.OnEndDraw();
            IsValid = isValid;
        }
        if (!IsValid) Invalidated?.Invoke(this);
    }

    /// <summary>Asks for a new frame.</summary>
    public void Invalidate()
    {
        IsValid = false;
        Invalidated?.Invoke(this);
    }

    /// <summary>Adds a paint to the canvas.</summary>
    public void AddDrawableTask(Paint paint)
    {
        lock (Sync) _ = _paints.Add(paint);
        Invalidate();
    }

    /// <summary>Removes a paint, with its elements, from the canvas.</summary>
    public void RemovePaintTask(Paint paint)
    {
        lock (Sync)
        {
            paint.ClearGeometriesFromPaintTask(this);
            _ = _paints.Remove(paint);
        }
        Invalidate();
    }

    /// <summary>Removes every paint.</summary>
    public void Clear()
    {
        lock (Sync)
        {
            foreach (var p in _paints) p.ClearGeometriesFromPaintTask(this);
            _paints.Clear();
        }
        Invalidate();
    }

    /// <inheritdoc/>
    public void Dispose()
    {
        Clear();
        GC.SuppressFinalize(this);
    }
}
