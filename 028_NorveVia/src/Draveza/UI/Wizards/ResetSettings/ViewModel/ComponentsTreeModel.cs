/*
 * Adapts a sequence of root items into a two-level tree. The roots come from the base adapter, and
 * GetChildren returns a root's VisibleChildren, so default child items never appear.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Wizards.ResetSettings.ViewModel
{
    public sealed class ComponentsTreeModel : EnumerableToTreeModelAdapter
    {
        public ComponentsTreeModel(IEnumerable<ResetSettingsRootItem> resetSettingsItems)
            : base(resetSettingsItems)
        {
        }

        public override IEnumerable GetChildren(object parent)
        {
            Guard.ArgumentIsNotNull(parent, nameof(parent));
            // Any object that is not a root, such as a child item, is a leaf and gets an empty
            // sequence.
            var children = (parent is ResetSettingsRootItem root) ? root.VisibleChildren : Enumerable.Empty<object>();
            Guard.ArgumentIsNotNull(children, nameof(children));
            return children;
        }
    }
}
