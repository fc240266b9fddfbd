using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Data;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.Core
{
    /// <summary>
    /// WPF4.5 ListCollectionView uses WeakEventManager to bind collection to ListCollectionView. 
    /// This means that you have "almost" no control on this point. This class extends ListCollectionView from .Net 4.5
    /// and provides a way to unbind watching for collection causing an exception 
    /// "Cannot modify collection because sourceCollection is being enumerated" in WeakEventManager.
    /// </summary>
    public class Net45ListCollectionView: ListCollectionView
    {
        /// <summary>
        /// Initializes a new instance of the Net45ListCollectionView class.
        /// </summary>
        /// <param name="list">list for view</param> 
        public Net45ListCollectionView(IList list) : base(list)
        {
            Guard.ArgumentIsNotNull(list);
        }

        /// <summary>
        /// Unbind view from collection in order to initiate unbinding from WeakEventManager to prevent leak and exceptions
        /// </summary>
        public virtual void DetachFromSourceCollection()
        {
            // Removes the view's own change handler from the source. After this, the view no
            // longer follows changes to the source collection.
            var incc = SourceCollection as INotifyCollectionChanged;
            if (incc != null)
            {
                incc.CollectionChanged -= OnCollectionChanged;
            }
        }
    }
}
