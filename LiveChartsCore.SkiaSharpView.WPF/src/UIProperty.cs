using System;
using System.Runtime.CompilerServices;

namespace LiveChartsCore.SkiaSharpView.WPF;

/// <summary>
/// A property kept per owner outside the WPF property system: it starts at a default value and
/// calls back <c>onChanged(owner, oldValue, newValue)</c> whenever an owner's value changes.
/// </summary>
/// <param name="defaultValue">The value every owner starts with.</param>
/// <param name="onChanged">A method taking the owner, the old value and the new value; null calls nothing.</param>
public class UIProperty<T>(T? defaultValue = default, Delegate? onChanged = null)
{
    private readonly ConditionalWeakTable<object, StrongBox<T?>> _values = [];

    /// <summary>Gets the value every owner starts with.</summary>
    public T? DefaultValue { get; } = defaultValue;

    /// <summary>Gets the owner's value.</summary>
    public T? GetValue(object owner) => _values.TryGetValue(owner, out var box) ? box.Value : DefaultValue;

    /// <summary>Sets the owner's value and, when it changed, calls the change callback with the owner, the old and the new value.</summary>
    public void SetValue(object owner, T? value)
    {
        var box = _values.GetValue(owner, _ => new StrongBox<T?>(DefaultValue));
        var old = box.Value;
        if (Equals(old, value)) return;
        box.Value = value;
        _ = onChanged?.DynamicInvoke(owner, old, value);
    }
}
