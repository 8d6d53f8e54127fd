using System.Collections.Generic;
using System.ComponentModel;
using LiveChartsCore.Kernel.Sketches;

namespace LiveChartsCore.Generators;

/// <summary>
/// Two axes, usually of two charts, kept on the same range: each one lists the other in its
/// <see cref="ICartesianAxis.SharedWith"/>, so both show the union of their data and limits set
/// on one (zoom, pan, or set directly) are copied to the other, so its chart updates too.
/// </summary>
public class BaseSharedAxesPair
{
    private ICartesianAxis? _first;
    private ICartesianAxis? _second;
    private bool _copying;

    /// <summary>Gets or sets the first axis; when both are set, the second takes its limits.</summary>
    public ICartesianAxis? First { get => _first; set { Unlink(); _first = value; Link(); } }

    /// <summary>Gets or sets the second axis.</summary>
    public ICartesianAxis? Second { get => _second; set { Unlink(); _second = value; Link(); } }

    private void Link()
    {
        if (_first is null || _second is null) return;
        _first.SharedWith = Add(_first.SharedWith, _second);
        _second.SharedWith = Add(_second.SharedWith, _first);
        _first.PropertyChanged += OnLimitChanged;
        _second.PropertyChanged += OnLimitChanged;
        Copy(_first, _second);
    }

    private void Unlink()
    {
        if (_first is null || _second is null) return;
        _first.SharedWith = Remove(_first.SharedWith, _second);
        _second.SharedWith = Remove(_second.SharedWith, _first);
        _first.PropertyChanged -= OnLimitChanged;
        _second.PropertyChanged -= OnLimitChanged;
    }

    private void OnLimitChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is not (nameof(IPlane.MinLimit) or nameof(IPlane.MaxLimit))) return;
        if (ReferenceEquals(sender, _first?.ChartElementSource) || ReferenceEquals(sender, _first)) Copy(_first, _second);
        else Copy(_second, _first);
    }

    private void Copy(ICartesianAxis? from, ICartesianAxis? to)
    {
        if (_copying || from is null || to is null) return;
        _copying = true;
        try
        {
            to.MinLimit = from.MinLimit;
            to.MaxLimit = from.MaxLimit;
        }
        finally
        {
            _copying = false;
        }
    }

    private static ICartesianAxis[] Add(IEnumerable<ICartesianAxis>? list, ICartesianAxis axis)
    {
        var result = new List<ICartesianAxis>(list ?? []);
        if (!result.Contains(axis)) result.Add(axis);
        return [.. result];
    }

    private static ICartesianAxis[]? Remove(IEnumerable<ICartesianAxis>? list, ICartesianAxis axis)
    {
        if (list is null) return null;
        var result = new List<ICartesianAxis>(list);
        _ = result.Remove(axis);
        return result.Count == 0 ? null : [.. result];
    }
}
