/*
 * Groups patch view models by their PatchStatus, one group view model per distinct status, and
 * exposes them as a two-level tree for the tree list box. The groups are the roots and each
 * group's Patches are its children. Any other node reports an empty child list, so the tree never
 * goes deeper than patches.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.PatchUpdates.ViewModel
{
    public class PatchDataTreeModel : BaseViewModel, ITreeModel
    {
        #region Data

        private readonly List<PatchDataGroupViewModel> _roots;

        #endregion

        #region ctor

        public PatchDataTreeModel(IEnumerable<PatchDataViewModel> data)
        {
            // Groups keep the order in which each status first appears in the input, and an empty
            // input yields no roots.
            _roots = data.GroupBy(p => p.PatchStatus)
                         .Select(g => new PatchDataGroupViewModel(g, g.Key)).
                         ToList();
        }

        #endregion

        #region ITreeModel Implementation

        public IEnumerable Roots => _roots;

        /// <summary>
        /// List of the patch groups
        /// </summary>
        public IEnumerable<PatchDataGroupViewModel> PatchGroups => _roots;

        public IEnumerable GetChildren(object parent)
        {
            Guard.ArgumentIsNotNull(parent);

            var children = parent is PatchDataGroupViewModel group ? group.Patches : Enumerable.Empty<object>();

            Guard.ArgumentIsNotNull(children);

            return children;
        }

        #endregion ITreeModel Implementation
    }
}
