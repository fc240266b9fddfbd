/*
 * Builds a tree of category nodes whose enabled flags are read and written through an
 * ICategoriesManager, taken from the node itself or from its nearest ancestor that has one.
 * Setting Enabled pushes the value down to every descendant and then walks up. Disabling a node
 * disables its parent, while enabling it enables the parent only once all siblings are enabled.
 * RaiseCategoryChanged finds the node whose category string matches a name and refreshes its
 * bindings. Through ITreeModel, the node serves its children as tree roots.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Settings.View.Protection.WebControl.Controls
{
    internal class CategoryNode<TCategory>: BaseViewModel, ITreeModel
        where TCategory: System.IConvertible
    {
        #region Parent-children
        private ICollection<CategoryNode<TCategory>> _children;

        private CategoryNode<TCategory> Parent { get; set; }
        /// <summary>
        /// A node with no children returns an empty sequence, because the list is created only on
        /// the first AddChild.
        /// </summary>
        private IEnumerable<CategoryNode<TCategory>> Children => _children ?? Enumerable.Empty<CategoryNode<TCategory>>();
        public void AddChild(CategoryNode<TCategory> child)
        {
            Guard.ArgumentIsNotNull(child);

            child.Parent = this;
            if (_children == null)
                _children = new List<CategoryNode<TCategory>>(1);
            _children.Add(child);
        }
        #endregion

        #region Constructors

        public CategoryNode()
        {
        }

        public CategoryNode(TCategory category)
        {
            Category = category;
            HasCategory = true;
        }

        #endregion

        #region Categories managment
        public ICategoriesManager<TCategory> CategoriesProvider { get; set; }

        public TCategory Category { get; }
        public bool HasCategory { get; }

        public bool Enabled
        {
            // If no provider is found anywhere up the chain, the node reads as disabled; a node
            // built without a category still asks the provider about default(TCategory).
            get => GetCategoriesProvider()?.IsEnabled(Category) ?? false;
            set=> SetEnabled(value, true);
        }

        private void SetEnabled(bool enable, bool updateChild)
        {
            // This early return ends the upward walk once a parent already holds the value.
            if(Enabled ==  enable)
                return;
            if (HasCategory)
                GetCategoriesProvider()?.SetEnable(Category, enable);
            // Calls that come from a child pass false, so the parent does not push its value back
            // down onto its siblings.
            if (updateChild)
                SetEnabledChilds(enable);
            RaisePropertyChanged(nameof(Enabled));

            if (Parent != null)
            {
                if (!enable)
                {
                    Parent.SetEnabled(false, false);
                }
                else
                {
                    if (Parent.Children.All(node => node.Enabled))
                        Parent.SetEnabled(true, false);
                }
            }
        }

        private void SetEnabledChilds(bool value)
        {
            foreach (var child in Children)
                child.Enabled = value;

        }

        private ICategoriesManager<TCategory> GetCategoriesProvider()
        {
            var provider = CategoriesProvider;
            if (provider == null)
            {
                // Only an ancestor needs CategoriesProvider set, because descendants find it by
                // walking up.
                provider = Parent?.GetCategoriesProvider();
            }

            return provider;
        }

        public bool RaiseCategoryChanged(string categoryName)
        {
            Guard.ArgumentIsNotNull(categoryName);
            // Matching uses Category.ToString(), so an enum category matches its member name, and
            // the depth-first search stops at the first hit.
            if (HasCategory && Category.ToString() == categoryName)
            {
                RaiseAllPropertiesChanged();
                return true;
            }

            foreach (var child in Children)
            {
                if (child.RaiseCategoryChanged(categoryName))
                    return true;
            }

            return false;
        }
        #endregion

        #region Implemet ITreeModel

        System.Collections.IEnumerable ITreeModel.GetChildren(object parent)
        {
            return parent is CategoryNode<TCategory> node ? node.Children : Enumerable.Empty<CategoryNode<TCategory>>();
        }

        /// <summary>
        /// The node itself is not among the roots; only its children are.
        /// </summary>
        System.Collections.IEnumerable ITreeModel.Roots => Children;

        #endregion
    }
}
