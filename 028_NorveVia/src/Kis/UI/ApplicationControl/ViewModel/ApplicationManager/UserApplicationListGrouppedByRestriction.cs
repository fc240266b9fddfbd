/*
 * Wraps an application tree so that each root offers only its application items. Roots are read
 * live from the wrapped model. Each root's children are computed once, in the constructor, and
 * GetChildren looks them up by root object.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Mvvm;

using Guard = NorveVia.UI.Framework.Guards.Guard;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager {
    public sealed class UserApplicationListGrouppedByRestriction : BaseViewModel, ITreeModel {
        public UserApplicationListGrouppedByRestriction (ITreeModel applicationTreeModel) {
            Guard.ArgumentIsNotNull(applicationTreeModel);
            _applicationTreeModel = applicationTreeModel;

            // Each root's children are filtered through IsApplication and turned into a
            // terminal-node collection. Add throws ArgumentException if the same root object
            // appears twice, and roots added after construction get no entry.
            foreach (var item in applicationTreeModel.Roots) {
                _childrenDictionary.Add
                    (item,
                     applicationTreeModel
                         .SetRoots(applicationTreeModel.GetChildren(item))
                         .Where<ApplicationTreeItem>(ApplicationTreeItemExtentions.IsApplication)
                         .GetTerminalNodeObservableCollection());
            }
        }


        public IEnumerable Roots {
            get {
                Guard.IsNotNull(_applicationTreeModel.Roots, "_applicationTreeModel.Roots must be not null.");
                return _applicationTreeModel.Roots;
            }
        }


        public IEnumerable GetChildren(object parent) {
            Guard.ArgumentIsNotNull(parent);
            // A parent with no stored entry, such as an application item or a root added later,
            // yields an empty sequence instead of an error.
            var items = _childrenDictionary.TryGetValue(parent, out var value) ? value : Enumerable.Empty<object>();
            Guard.ArgumentIsNotNull(items);
            return items;
        }


        private readonly ITreeModel _applicationTreeModel;

        private readonly IDictionary<object, IEnumerable>
            _childrenDictionary = new Dictionary<object, IEnumerable>();
    }
}
