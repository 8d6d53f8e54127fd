using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Painting;

namespace LiveChartsCore.Kernel;

/// <summary>
/// The base of series, axes, sections and visual elements: it keeps the paints the element
/// registers on a chart and tells when a property changes.
/// </summary>
public abstract class ChartElement : IChartElement
{
    private readonly List<Paint> _deletingPaints = [];
    private bool _isVisible = true;
    private object? _tag;

    /// <inheritdoc/>
    public object? Tag { get => _tag; set => SetProperty(ref _tag, value); }

    /// <inheritdoc/>
    public bool IsVisible { get => _isVisible; set => SetProperty(ref _isVisible, value); }

    /// <inheritdoc/>
    public ChartElement ChartElementSource => this;

    /// <inheritdoc/>
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <inheritdoc/>
    public abstract void Invalidate(Chart chart);

    /// <inheritdoc/>
    public virtual void RemoveFromUI(Chart chart)
    {
        foreach (var paint in GetPaintTasks())
        {
            if (paint is null) continue;
            chart.Canvas.RemovePaintTask(paint);
        }
        RemoveOldPaints(chart.View);
    }

    /// <inheritdoc/>
    public virtual void RemoveOldPaints(IChartView chart)
    {
        if (_deletingPaints.Count == 0) return;
        foreach (var paint in _deletingPaints)
        {
            chart.CoreCanvas.RemovePaintTask(paint);
            paint.DisposeTask();
        }
        _deletingPaints.Clear();
    }

    /// <summary>Gets the paints the element draws with.</summary>
    protected internal abstract Paint?[] GetPaintTasks();

    /// <summary>
    /// Sets a paint property: the old paint is removed from the charts on the next measure, and
    /// the new one is marked as a stroke or a fill.
    /// </summary>
    protected void SetPaintProperty(ref Paint? reference, Paint? value, PaintStyle style = PaintStyle.Fill, [CallerMemberName] string? propertyName = null)
    {
        if (ReferenceEquals(reference, value)) return;
        if (reference is not null) _deletingPaints.Add(reference);
        reference = value;
        if (reference is not null)
        {
            reference.IsStroke = style.HasFlag(PaintStyle.Stroke);
            reference.IsFill = style.HasFlag(PaintStyle.Fill);
        }
        OnPropertyChanged(propertyName);
    }

    /// <summary>Sets a field and tells of the change.</summary>
    protected void SetProperty<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value)) return;
        field = value;
        OnPropertyChanged(propertyName);
    }

    /// <summary>Raises <see cref="PropertyChanged"/>.</summary>
    protected internal virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null) =>
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
}
