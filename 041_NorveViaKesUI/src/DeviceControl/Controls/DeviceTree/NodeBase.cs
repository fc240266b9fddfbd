/*
 * Shared base for tree nodes: each node keeps its children as Roots, and GetChildren lets the tree
 * control descend only through nodes that implement ITreeModel.
 */
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Guards;
using System.Collections;
using System.ComponentModel;
using System.Linq;

namespace NorveVia.Kes.UI.DeviceControl.Controls.DeviceTree
{
    public abstract class NodeBase : ITreeModel, INotifyPropertyChanged
    {
        protected NodeBase(IEnumerable children)
        {
            Guard.ArgumentIsNotNull(children, nameof(children));
            Roots = children;
        }

        public IEnumerable Roots { get; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Items that are not ITreeModel, such as DeviceInstanceViewModel leaves, get an empty
        /// sequence and so show as leaves.
        /// </summary>
        public IEnumerable GetChildren(object parent)
        {
            return (parent as ITreeModel)?.Roots ?? Enumerable.Empty<object>();
        }
    }
}
