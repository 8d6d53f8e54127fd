using System.Collections.Generic;
using System.Runtime.CompilerServices;
using LiveChartsCore.Drawing;

namespace LiveChartsCore.VisualStates;

/// <summary>
/// The visual states of a series' points, by name (e.g. "Hover"): each holds the property
/// values a point's shape takes while it is in that state.
/// </summary>
public class VisualStatesDictionary : Dictionary<string, DrawnPropertiesDictionary>
{
    private readonly ConditionalWeakTable<Animatable, Dictionary<string, object?>> _saved = [];

    /// <summary>
    /// Puts the shape in the named state: the state's values are set on it, and the values they
    /// replace are kept so <see cref="ClearState"/> can put them back.
    /// </summary>
    public void ApplyState(string stateName, Animatable target)
    {
        if (!TryGetValue(stateName, out var state)) return;
        var saved = _saved.GetOrCreateValue(target);
        foreach (var pair in state)
        {
            var definition = target.GetPropertyDefinition(pair.Key);
            if (definition is null) continue;
            if (!saved.ContainsKey(pair.Key)) saved[pair.Key] = definition.GetValue(target);
            definition.SetValue(target, pair.Value);
        }
    }

    /// <summary>Takes the shape out of the named state: the values it replaced are set back.</summary>
    public void ClearState(string stateName, Animatable target)
    {
        if (!TryGetValue(stateName, out var state) || !_saved.TryGetValue(target, out var saved)) return;
        foreach (var key in state.Keys)
        {
            if (!saved.Remove(key, out var original)) continue;
            target.GetPropertyDefinition(key)?.SetValue(target, original);
        }
    }
}

/// <summary>
/// Property values of a drawn shape, by property name.
/// </summary>
public class DrawnPropertiesDictionary : Dictionary<string, object?> { }
