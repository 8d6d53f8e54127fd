using System;

namespace LiveChartsCore.Generators;

/// <summary>
/// Marks a property whose value is stored in a motion property, so it animates.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public sealed class MotionPropertyAttribute : Attribute { }

/// <summary>
/// Marks a XAML wrapper and names the library type it wraps. The code these arguments once fed a
/// generator with is committed beside the wrapper; the attribute is only a marker now.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class XamlClassAttribute(Type baseType) : Attribute
{
    /// <summary>Gets the wrapped type.</summary>
    public Type BaseType { get; } = baseType;

    /// <summary>Gets or sets the visual type the plain XAML name closes the wrapper over.</summary>
    public Type? TVisual { get; set; }

    /// <summary>Gets or sets the model type the plain XAML name closes the wrapper over.</summary>
    public Type? TModel { get; set; }

    /// <summary>Gets or sets a type whose members are mapped onto the wrapper.</summary>
    public Type? Map { get; set; }

    /// <summary>Gets or sets the path of the mapped members.</summary>
    public string? MapPath { get; set; }

    /// <summary>Gets or sets the header written at the top of generated files.</summary>
    public string? FileHeader { get; set; }

    /// <summary>Gets or sets whether the base type declaration is generated.</summary>
    public bool GenerateBaseTypeDeclaration { get; set; } = true;

    /// <summary>Gets or sets the map of property changes to wrapped members.</summary>
    public string? PropertyChangeMap { get; set; }
}

/// <summary>
/// A XAML element that stands for a library object.
/// </summary>
public interface IXamlWrapper<out T>
{
    /// <summary>Gets the wrapped object.</summary>
    T WrappedObject { get; }
}
