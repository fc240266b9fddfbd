using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;

namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;

/// <summary>
/// The shape the tree projections share: one live level per source collection, handed out again
/// for the same source, the source model's PropertyChanged passed on, and every level unhooked on
/// <see cref="DetachFromSourceTreeModel"/>.
/// </summary>
public abstract class TreeModelLevelProjection : ITreeModel, ITreeModelProjection
{
    private readonly INotifyPropertyChanged _propertySource;
    private readonly Dictionary<IEnumerable, ProjectedLevel> _levels = new(ReferenceEqualityComparer.Instance);

    protected TreeModelLevelProjection(INotifyPropertyChanged propertySource)
    {
        _propertySource = propertySource;
        _propertySource.PropertyChanged += OnSourcePropertyChanged;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public abstract ITreeModel SourceTreeModel { get; }

    public abstract IEnumerable Roots { get; }

    public abstract IEnumerable GetChildren(object parent);

    public virtual void DetachFromSourceTreeModel()
    {
        _propertySource.PropertyChanged -= OnSourcePropertyChanged;
        foreach (var level in _levels.Values)
            level.Detach();
        _levels.Clear();
    }

    protected abstract ProjectedLevel CreateLevel(IEnumerable source);

    protected IEnumerable GetLevel(IEnumerable source)
    {
        if (source == null)
            return null;

        if (!_levels.TryGetValue(source, out var level))
            _levels.Add(source, level = CreateLevel(source));
        return level;
    }

    /// <summary>
    /// Raises a Reset on every level handed out so far.
    /// </summary>
    protected void ResetLevels()
    {
        foreach (var level in _levels.Values.ToArray())
            level.Reset();
    }

    private void OnSourcePropertyChanged(object sender, PropertyChangedEventArgs e) => PropertyChanged?.Invoke(this, e);

    /// <summary>
    /// A level over one source collection; it raises a Reset when the source collection changes.
    /// </summary>
    protected abstract class ProjectedLevel : IEnumerable, INotifyCollectionChanged
    {
        protected ProjectedLevel(IEnumerable source)
        {
            Source = source;
            if (Source is INotifyCollectionChanged observable)
                observable.CollectionChanged += OnSourceCollectionChanged;
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        protected IEnumerable Source { get; }

        public abstract IEnumerator GetEnumerator();

        public void Reset() => CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));

        public virtual void Detach()
        {
            if (Source is INotifyCollectionChanged observable)
                observable.CollectionChanged -= OnSourceCollectionChanged;
        }

        protected virtual void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Reset();
    }
}
