/*
 * Presents a folder-only view of a restore tree to a tree list control. The single root item
 * passed in is the only top-level entry. Asking for a node's children returns its directory
 * children, leaving out deleted ones when hideDeleted is set. The list is built on the first
 * request for that parent and then cached, so it is a snapshot taken at that time.
 */
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.UI.Common.Regions;
using NorveVia.UI.Common.ToastMessages;
using NorveVia.UI.Core.Drawing;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Platform.Toasts.Services;
using Environment = NorveVia.UI.Core.Environment.Environment;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore.FilesTree
{
    public sealed class DirectoryTreeAdapter : BaseViewModel, ITreeModel
    {
        public DirectoryTreeAdapter(RootItemViewModel rootItemViewModel, Boolean hideDeleted)
        {
            Guard.ArgumentIsNotNull(rootItemViewModel, nameof(rootItemViewModel));
            _roots = new[] { rootItemViewModel };
            _hideDeleted = hideDeleted;
        }

        public IEnumerable Roots => _roots;

        public IEnumerable GetChildren(Object parent)
        {
            Guard.ArgumentIsNotNull(parent);

            // On a cache hit, the same parent object always gets back the same collection
            // instance.
            if (_childrenDict.TryGetValue(parent, out IEnumerable children))
            {
                return children;
            }

            var item = parent as TreeItemViewModel;
            // A parent that is not a TreeItemViewModel is treated as the invisible top level, so
            // its children are the roots themselves.
            var childrenOfItem = item == null ? _roots : item.Children;
            var folders = new ObservableCollection<TreeItemViewModel>(childrenOfItem.Where(child => child.IsDirectory && (!_hideDeleted || !child.IsDeleted)));
            // An empty result becomes Enumerable.Empty, so leaf folders share one empty sequence
            // and do not each hold an empty collection.
            children = folders.Count == 0 ? Enumerable.Empty<Object>() : folders;

            _childrenDict.Add(parent, children);

            Guard.ArgumentIsNotNull(children);
            return children;
        }

        private readonly IEnumerable<TreeItemViewModel> _roots;
        private readonly Boolean _hideDeleted;

        /// <summary>
        /// This is keyed by the parent object passed to GetChildren. Entries are only added, never
        /// removed.
        /// </summary>
        private readonly Dictionary<object, IEnumerable> _childrenDict = new Dictionary<object, IEnumerable>();
    }
}
