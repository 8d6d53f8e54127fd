using System.Collections.Generic;
using System.ComponentModel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.VisualStates;

namespace LiveChartsCore.Generators;

/// <summary>
/// One property of a point's shape and the value it takes, as markup declares it inside a
/// <see cref="BaseChartPointState"/>.
/// </summary>
public class BaseSet
{
    /// <summary>Gets or sets the name of the shape's property (e.g. "Opacity", "Fill").</summary>
    public string PropertyName { get; set; } = string.Empty;

    /// <summary>Gets or sets the value the property takes.</summary>
    public object? Value { get; set; }
}

/// <summary>
/// A named visual state of a series' points (e.g. "Hover"): the property values a point's shape
/// takes while it is in that state.
/// </summary>
public class BaseChartPointState
{
    /// <summary>Gets or sets the name of the state; the chart puts hovered points in "Hover".</summary>
    public string Name { get; set; } = "Hover";

    /// <summary>Gets the property values of the state.</summary>
    public IList<BaseSet> Setters { get; } = [];

    /// <summary>Registers the state on the series: its points take these values while in the state.</summary>
    public void ApplyTo(ISeries series)
    {
        var properties = new DrawnPropertiesDictionary();
        foreach (var setter in Setters) properties[setter.PropertyName] = setter.Value;
        series.VisualStates[Name] = properties;
    }
}

/// <summary>
/// Two axes kept on the same range: a change of one's limits is copied to the other.
/// </summary>
public class BaseSharedAxesPair
{
    private ICartesianAxis? _first;
    private ICartesianAxis? _second;
    private bool _copying;

    /// <summary>Gets or sets the first axis; when both are set, the second takes its limits.</summary>
    public ICartesianAxis? First
    {
        get => _first;
        set
        {
            if (_first is not null) _first.PropertyChanged -= OnFirstChanged;
            _first = value;
            if (_first is not null) _first.PropertyChanged += OnFirstChanged;
            Copy(_first, _second);
        }
    }

    /// <summary>Gets or sets the second axis.</summary>
    public ICartesianAxis? Second
    {
        get => _second;
        set
        {
            if (_second is not null) _second.PropertyChanged -= OnSecondChanged;
            _second = value;
            if (_second is not null) _second.PropertyChanged += OnSecondChanged;
            Copy(_first, _second);
        }
    }

    private void OnFirstChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (IsLimit(e.PropertyName)) Copy(_first, _second);
    }

    private void OnSecondChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (IsLimit(e.PropertyName)) Copy(_second, _first);
    }

    private static bool IsLimit(string? name) =>
        name is null or nameof(IPlane.MinLimit) or nameof(IPlane.MaxLimit);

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
}
