using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace LiveChartsGeneratedCode;

/// <summary>
/// Watches a collection a chart property holds: a change of the collection, or a property change
/// of one of its items, calls the chart's change handler.
/// </summary>
internal sealed class CollectionObserver(Action onChange)
{
    private readonly HashSet<INotifyPropertyChanged> _items = new(ReferenceEqualityComparer.Instance);
    private IEnumerable? _source;

    /// <summary>Stops watching the current collection and watches the given one (null watches nothing).</summary>
    public void Observe(IEnumerable? source)
    {
        if (_source is INotifyCollectionChanged oldCollection) oldCollection.CollectionChanged -= OnCollectionChanged;
        _source = source;
        if (_source is INotifyCollectionChanged newCollection) newCollection.CollectionChanged += OnCollectionChanged;
        SyncItems();
    }

    private void OnCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        SyncItems();
        onChange();
    }

    private void SyncItems()
    {
        var current = _source?.OfType<INotifyPropertyChanged>().ToHashSet<INotifyPropertyChanged>(ReferenceEqualityComparer.Instance) ?? [];
        foreach (var item in _items.Where(i => !current.Contains(i)).ToArray())
        {
            item.PropertyChanged -= OnItemPropertyChanged;
            _ = _items.Remove(item);
        }
        foreach (var item in current.Where(i => !_items.Contains(i)).ToArray())
        {
            item.PropertyChanged += OnItemPropertyChanged;
            _ = _items.Add(item);
        }
    }

    private void OnItemPropertyChanged(object? sender, PropertyChangedEventArgs e) => onChange();
}
