using System.Collections.Generic;
using LiveChartsCore.Motion;

namespace LiveChartsCore.Drawing;

/// <summary>
/// An object whose properties are stored in motion properties, so that a change moves over an
/// animation. The drawing loop sets <see cref="CurrentTime"/> before it reads the properties.
/// </summary>
public abstract class Animatable
{
    private static readonly Dictionary<string, PropertyDefinition> s_none = [];

    /// <summary>
    /// Gets or sets whether every property has landed. A motion property that is still moving
    /// sets it to false when it is read, so the drawing loop asks for another frame.
    /// </summary>
    public bool IsValid { get; set; } = true;

    /// <summary>Gets or sets the time of the frame being drawn, in milliseconds.</summary>
    public long CurrentTime { get; set; }

    /// <summary>Gets or sets whether the object leaves the canvas once its transitions land.</summary>
    public bool RemoveOnCompleted { get; set; }

    /// <summary>Gets the definitions of the animatable properties of this type, by name.</summary>
    protected virtual Dictionary<string, PropertyDefinition> GetPropertyDefinitions() => s_none;

    /// <summary>Finds the definition of an animatable property by name.</summary>
    public PropertyDefinition? GetPropertyDefinition(string name) =>
        GetPropertyDefinitions().TryGetValue(name, out var d) ? d : null;

    /// <summary>Gets every property definition of this object.</summary>
    public IEnumerable<PropertyDefinition> GetAllPropertyDefinitions() => GetPropertyDefinitions().Values;

    /// <summary>
    /// Sets the animation the named properties follow on their next change; with no names, every
    /// property follows it.
    /// </summary>
    public void SetTransition(Animation? animation, params string[] propertyNames)
    {
        foreach (var d in Select(propertyNames)) d.GetMotionProperty(this).Animation = animation;
    }

    /// <summary>Lands the named properties (all with no names) on their targets now.</summary>
    public void CompleteTransition(params string[] propertyNames)
    {
        foreach (var d in Select(propertyNames)) d.GetMotionProperty(this).Finish();
    }

    /// <summary>
    /// Joins the definitions of a type with those it inherits; a name in the first table wins.
    /// </summary>
    public static Dictionary<string, PropertyDefinition> Merge(
        Dictionary<string, PropertyDefinition> own, Dictionary<string, PropertyDefinition> inherited)
    {
        var merged = new Dictionary<string, PropertyDefinition>(inherited);
        foreach (var pair in own) merged[pair.Key] = pair.Value;
        return merged;
    }

    private IEnumerable<PropertyDefinition> Select(string[] names)
    {
        var all = GetPropertyDefinitions();
        if (names is null || names.Length == 0) return all.Values;
        var selected = new List<PropertyDefinition>();
        foreach (var name in names)
            if (all.TryGetValue(name, out var d)) selected.Add(d);
        return selected;
    }
}
