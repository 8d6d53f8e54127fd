/*
 * Keeps a series' values watched so that any collection change or item property change calls the
 * one callback given at construction. Observe swaps the watched values, unhooking the old
 * collection and items first; collection events then keep the set of hooked items matching the
 * values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace LiveChartsCore.Kernel.Providers;

/// <summary>
/// Watches a series' values: a change of an observable collection, or of an item that tells of
/// its changes, calls back so the chart updates.
/// </summary>
internal sealed class ValuesObserver(Action onChanged)
{
    /// <summary>
    /// Holds each hooked item once, so an item listed twice is still subscribed a single time.
    /// </summary>
    private readonly HashSet<INotifyPropertyChanged> _items = [];
    private IEnumerable? _values;

    /// <summary>Watches new values, and stops watching the old ones.</summary>
    public void Observe(IEnumerable? values)
    {
        // Unhooks the replaced collection first so that it stops calling back.
        if (_values is INotifyCollectionChanged oldCollection) oldCollection.CollectionChanged -= OnCollectionChanged;
        UnobserveItems();
        _values = values;
        if (values is null) return;
        if (values is INotifyCollectionChanged collection) collection.CollectionChanged += OnCollectionChanged;
        ObserveItems(values);
    }

    private void OnCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // A Reset carries no item lists, so every item is unhooked and the current values are
        // walked again.
        if (e.Action == NotifyCollectionChangedAction.Reset)
        {
            UnobserveItems();
            if (_values is not null) ObserveItems(_values);
        }
        else
        {
            // Only items that were hooked are unhooked; other removed items are ignored.
            if (e.OldItems is not null)
                foreach (var item in e.OldItems)
                    if (item is INotifyPropertyChanged n && _items.Remove(n)) n.PropertyChanged -= OnItemChanged;
            if (e.NewItems is not null) ObserveItems(e.NewItems);
        }
        // Runs for every collection change, Reset included, after the item hooks are brought up to
        // date.
        onChanged();
    }

    private void ObserveItems(IEnumerable items)
    {
        foreach (var item in items)
            if (item is INotifyPropertyChanged n && _items.Add(n)) n.PropertyChanged += OnItemChanged;
    }

    private void UnobserveItems()
    {
        foreach (var n in _items) n.PropertyChanged -= OnItemChanged;
        _items.Clear();
    }

    private void OnItemChanged(object? sender, PropertyChangedEventArgs e) => onChanged();
}
