using System;
using LiveChartsCore.Drawing;

namespace LiveChartsCore.Motion;

/// <summary>
/// Describes one animatable property by name: its type, how to read and write it on an
/// <see cref="Animatable"/>, and how to reach its <see cref="IMotionProperty"/>.
/// </summary>
public class PropertyDefinition
{
    private readonly Func<Animatable, object?> _getter;
    private readonly Action<Animatable, object?> _setter;
    private readonly Func<Animatable, IMotionProperty> _motionProperty;

    /// <summary>Initializes a new definition.</summary>
    public PropertyDefinition(
        string name, Type type,
        Func<Animatable, object?> getter,
        Action<Animatable, object?> setter,
        Func<Animatable, IMotionProperty> motionProperty)
    {
        Name = name;
        Type = type;
        _getter = getter;
        _setter = setter;
        _motionProperty = motionProperty;
    }

    /// <summary>Gets the property name.</summary>
    public string Name { get; }

    /// <summary>Gets the property type.</summary>
    public Type Type { get; }

    /// <summary>Reads the property on the given object.</summary>
    public object? GetValue(Animatable target) => _getter(target);

    /// <summary>Writes the property on the given object.</summary>
    public void SetValue(Animatable target, object? value) => _setter(target, value);

    /// <summary>Gets the motion property that stores the value on the given object.</summary>
    public IMotionProperty GetMotionProperty(Animatable target) => _motionProperty(target);
}
