/*
 * Presents the restore tree to a tree-list control as a hierarchy of directories only, starting
 * from a single root item. GetChildren builds each parent's child list from its Children, keeping
 * directories and, when hiding deleted items, only those not marked deleted. Each list is built
 * once per parent and then cached, so later changes to a parent's children do not appear in the
 * list already handed out.
 */
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore.FilesTree
{
    public sealed class DirectoryTreeAdapter : BaseViewModel, ITreeModel, INotifyPropertyChanged
    {
        public DirectoryTreeAdapter(RootItemViewModel rootItemViewModel, bool hideDeleted)
        {
            rootItemViewModel.ArgumentIsNotNull(nameof(rootItemViewModel));

            _roots = new RootItemViewModel[] { rootItemViewModel };
            _hideDeleted = hideDeleted;
        }

        public IEnumerable Roots => _roots;

        public IEnumerable GetChildren(object parent)
        {
            parent.ArgumentIsNotNull(nameof(parent));

            // A parent seen before gets the same cached sequence back, whether it is a collection
            // or the empty sequence.
            if (_childrenDict.TryGetValue(parent, out IEnumerable children))
            {
                return children;
            }

            // Any parent that is not a TreeItemViewModel falls back to the roots, so it receives
            // the filtered root item.
            var parentTreeItem = parent as TreeItemViewModel;

            ObservableCollection<TreeItemViewModel> childrenTreeItems = new(
                (parentTreeItem?.Children ?? _roots).
                    Where(child => child.IsDirectory && (!_hideDeleted || !child.IsDeleted)));

            // A parent with no matching children gets an empty sequence rather than an empty
            // collection, and that result is cached too.
            children = childrenTreeItems.Count != 0 ? childrenTreeItems : Enumerable.Empty<object>();
            _childrenDict.Add(parent, children);

            children.ArgumentIsNotNull(nameof(children));

            return children;
        }


        private readonly IEnumerable<TreeItemViewModel> _roots;
        /// <summary>
        /// Keyed by the parent object and filled only by GetChildren; entries are never removed.
        /// </summary>
        private readonly Dictionary<object, IEnumerable> _childrenDict = new();
        private readonly bool _hideDeleted;
    }
}
