using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;

/// <summary>
/// A live view of a flat collection that shows only the items passing the predicate. It re-reads
/// its source and raises a Reset when the source changes, when an item changes one of the named
/// properties, or on <see cref="Refresh"/> (the flat counterpart of
/// <see cref="TreeModelWhereProjection{T}"/>).
/// </summary>
public sealed class CollectionWhereProjection<T> : IEnumerable<T>, INotifyCollectionChanged
{
    private readonly IEnumerable<T> _source;
    private readonly Func<T, bool> _predicate;
    private readonly HashSet<string> _dependentPropertyNames;
    private readonly List<INotifyPropertyChanged> _watchedItems = new();

    public CollectionWhereProjection(IEnumerable<T> source, Func<T, bool> predicate, params string[] dependentPropertyNames)
    {
        _source = Guard.EnsureArgumentIsNotNull(source);
        _predicate = Guard.EnsureArgumentIsNotNull(predicate);
        _dependentPropertyNames = new HashSet<string>(dependentPropertyNames ?? Array.Empty<string>());
        if (_source is INotifyCollectionChanged observable)
            observable.CollectionChanged += OnSourceCollectionChanged;
        WatchItems();
    }

    public event NotifyCollectionChangedEventHandler CollectionChanged;

    public IEnumerator<T> GetEnumerator() => _source.Where(_predicate).GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    /// <summary>
    /// Applies the predicate again.
    /// </summary>
    public void Refresh() => CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));

    private void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        UnwatchItems();
        WatchItems();
        Refresh();
    }

    private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName != null && _dependentPropertyNames.Contains(e.PropertyName))
            Refresh();
    }

    private void WatchItems()
    {
        if (_dependentPropertyNames.Count == 0)
            return;

        foreach (var item in _source.OfType<INotifyPropertyChanged>())
        {
            item.PropertyChanged += OnItemPropertyChanged;
            _watchedItems.Add(item);
        }
    }

    private void UnwatchItems()
    {
        foreach (var item in _watchedItems)
            item.PropertyChanged -= OnItemPropertyChanged;
        _watchedItems.Clear();
    }
}
