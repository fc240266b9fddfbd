/*
 * Presents application categories as a checkable tree and reports which category ids are checked.
 * The constructor builds one node per top-level category and checks the node whose id matches the
 * given criterion's category, searching every depth. HasCheckedItems and SelectedCategories are
 * computed from the nodes on each read. When OnNodeCheckedChanged is called, it raises
 * CheckedItemsStateChanged, and the ITreeModel members expose the same nodes to a tree control.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.KlCategoriesTree
{
    public class KlCategoriesTreeViewModel : BaseViewModel, ITreeModel, INotifyPropertyChanged
    {
        #region Construction

        public KlCategoriesTreeViewModel(AppCategoriesTree categoriesTree, Criterion criterion) : base(nameof(EnterpriseApplicationControl))
        {
            Guard.ArgumentIsNotNull(categoriesTree, nameof(categoriesTree));

            // Only the children of the tree's root become top-level nodes, and each node receives
            // this view model as its owner.
            Categories = categoriesTree.Categories.Children.Select(c => new KlCategoryNodeViewModel(this, c)).ToList().AsReadOnly();

            var klcategory = criterion?.KlCategory;
            if (klcategory == null)
            {
                Tracer.TraceInformation("Selected criterion is not defined.");
            }
            else
            {
                Tracer.TraceInformation($"Selected criterion KlCategory {klcategory}");
                // The search covers every depth; if several nodes share the id, only the first one
                // found is checked.
                var category = Categories.SelectMany(c => c.GetAllNodesIncludeSelf()).FirstOrDefault(c => c.Id == klcategory);
                if (category != null)
                {
                    category.IsChecked = true;
                }
                else
                {
                    Tracer.TraceInformation("Criterion is not found.");
                }
            }
        }

        #endregion Construction

        #region Properties

        public ICollection<KlCategoryNodeViewModel> Categories { get; }

        /// <summary>
        /// True when any root or any of its descendants is checked, found by the recursive
        /// HasChecked.
        /// </summary>
        public bool HasCheckedItems => Categories.Any(this.HasChecked);

        #endregion Properties

        #region Public methods

        /// <summary>
        /// Recomputed on every read from the nodes' current checked state, so it is never stale.
        /// </summary>
        public IEnumerable<string> SelectedCategories => Categories.SelectMany(c => c.GetCheckedNodesIncludeSelf()).Select(c => c.Id);

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// The node argument is unused, so listeners learn only that some check state changed and
        /// must query the tree for details.
        /// </summary>
        internal void OnNodeCheckedChanged(KlCategoryNodeViewModel categoryModel)
        {
            RaiseCheckedItemsStateChanged();
        }

        private bool HasChecked(KlCategoryNodeViewModel categoryNodes)
        {
            return Guard.EnsureArgumentIsNotNull(categoryNodes, nameof(categoryNodes)).IsChecked || categoryNodes.Children.Any(HasChecked);
        }

        #endregion Private methods

        #region Implementation of ITreeModel

        IEnumerable ITreeModel.Roots => Categories;

        IEnumerable ITreeModel.GetChildren(object parent)
        {
            // A null or non-node parent yields no children instead of failing.
            return (parent as KlCategoryNodeViewModel)?.Children ?? Enumerable.Empty<KlCategoryNodeViewModel>();
        }

        private void RaiseCheckedItemsStateChanged()
        {
            CheckedItemsStateChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler CheckedItemsStateChanged;

        /// <summary>
        /// Subscriptions are discarded, so this event never reaches a handler; check-state changes
        /// go out through CheckedItemsStateChanged instead.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { } remove { } }

        #endregion Implementation of ITreeModel
    }
}
