/*
 * Feeds a tree list control with only the directory nodes of a restore tree, starting from a
 * single root item. The first request for a parent's children filters them, optionally dropping
 * deleted entries, and caches the result per parent object. Later calls return that same
 * collection. The hide-deleted choice is fixed at construction, so changing it means building a
 * new adapter.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Pure.RestoreTool.ViewModel.FilesTree;

public sealed class DirectoryTreeAdapter : BaseViewModel, ITreeModel, INotifyPropertyChanged
{
    private readonly IEnumerable<TreeItemViewModel> _roots;
    private readonly bool _hideDeleted;
    /// <summary>
    /// Keyed by parent instance and never cleared, so children added after a parent's first lookup
    /// are not picked up.
    /// </summary>
    private readonly Dictionary<object, IEnumerable> _childrenDict = new();

    public DirectoryTreeAdapter(RootItemViewModel rootItemViewModel, bool hideDeleted)
    {
        rootItemViewModel.ArgumentIsNotNull(nameof(rootItemViewModel));
        _roots = [rootItemViewModel];
        _hideDeleted = hideDeleted;
    }

    public IEnumerable Roots => _roots;

    public IEnumerable GetChildren(object parent)
    {
        parent.ArgumentIsNotNull(nameof(parent));
        if (_childrenDict.TryGetValue(parent, out var children))
        {
            return children;
        }

        var childrenCollection = new ObservableCollection<TreeItemViewModel>(
            (parent is TreeItemViewModel tree ? tree.Children : _roots)
            .Where(child => child.IsDirectory && (!_hideDeleted || !child.IsDeleted)));
        // An empty result is stored as an empty sequence rather than as the empty collection.
        children = childrenCollection.Count == 0 ? Enumerable.Empty<object>() : childrenCollection;
        _childrenDict.Add(parent, children);
        children.ArgumentIsNotNull(nameof(children));
        return children;
    }
}
