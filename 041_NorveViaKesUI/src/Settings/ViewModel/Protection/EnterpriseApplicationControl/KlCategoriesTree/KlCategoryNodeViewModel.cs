/*
 * One node of a checkable tree of KL categories, built recursively from an AppCategoryTreeItem. A
 * leaf stores its own check state. A node with children reports checked only when all of them are,
 * and setting it pushes the value down to every child. Each change travels up through Parent to
 * the root, which notifies the owning tree. While a parent pushes a value down, a counter stops
 * its children from re-raising, so one set produces one notification per level.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.Kes.UI.EnterpriseApplicationControl;
using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.KlCategoriesTree
{
    public class KlCategoryNodeViewModel : BaseViewModel
    {
        public KlCategoryNodeViewModel(KlCategoriesTreeViewModel tree, AppCategoryTreeItem appCategory)
        {
            Guard.ArgumentIsNotNull(tree);
            Guard.ArgumentIsNotNull(appCategory);
            _tree = tree;

            Id = appCategory.Id;
            Name = appCategory.Name;
            Description = appCategory.Description;

            if (appCategory.Children.Count > 0)
                _children = appCategory.Children.Select(c => new KlCategoryNodeViewModel(tree, c) { Parent = this }).ToList().AsReadOnly();
        }

        public bool IsChecked
        {
            // When node doesn't have childs, value is its own state.
            // When node has childs, value is true only if all childs are checked.
            get => HasChildren ? _children.All(item => item.IsChecked) : _isChecked;
            set
            {
                // If value is equal to current, it may be caused by changing the value of the child node
                // in this case should not raise IsCheckedChanged.
                if (IsChecked == value)
                    return;

                // set IsChecked for all childs only if node have childs
                if (HasChildren)
                {
                    using (SupressChildNodesEvents())
                    {
                        // Example: for a node with two unchecked leaves, setting true checks both
                        // children, but their reports up to this node are dropped, and this node
                        // raises once below.
                        _children.ForEach(item => item.IsChecked = value);
                    }
                }
                else // set value directly for leaf nodes
                {
                    _isChecked = value;
                }

                OnIsCheckedChanged();
            }
        }

        public string Id { get; }
        public string Name { get; }
        public string Description { get; }

        /// <summary>
        /// Returns the highest fully checked nodes. For a root with a checked leaf A and an inner
        /// node B whose child B1 is checked and B2 isn't, it yields A and B1.
        /// </summary>
        public IEnumerable<KlCategoryNodeViewModel> GetCheckedNodesIncludeSelf()
        {
            if (IsChecked)
            {
                yield return this;
            }
            else
            {
                foreach (var child in Children)
                {
                    foreach (var checkedNode in child.GetCheckedNodesIncludeSelf())
                        yield return checkedNode;
                }
            }
        }

        /// <summary>
        /// Walks the subtree depth-first, yielding each node before its children.
        /// </summary>
        public IEnumerable<KlCategoryNodeViewModel> GetAllNodesIncludeSelf()
        {
            yield return this;

            foreach (var child in Children)
            {
                foreach (var node in child.GetAllNodesIncludeSelf())
                    yield return node;
            }
        }

        public ICollection<KlCategoryNodeViewModel> Children => _children ?? Empty;

        private KlCategoryNodeViewModel Parent { get; set; }
        private bool HasChildren => _children != null;

        private bool ChildNodesEventsSuppressed => _childNodesEventsSuppressCount > 0;

        /// <summary>
        /// While this node is pushing a value to its children, their reports are dropped. Otherwise
        /// this node re-raises, so its derived IsChecked refreshes and the change continues upward.
        /// </summary>
        private void OnChildNodeCheckedChanged(KlCategoryNodeViewModel node)
        {
            if (!ChildNodesEventsSuppressed)
                OnIsCheckedChanged();
        }

        private void OnIsCheckedChanged()
        {
            RaisePropertyChanged(nameof(IsChecked));

            if (Parent != null)
                Parent.OnChildNodeCheckedChanged(this);
            else
                _tree.OnNodeCheckedChanged(this); // only for root nodes
        }

        /// <summary>
        /// A counter rather than a flag lets suppressions nest; disposing the returned object
        /// undoes one increment.
        /// </summary>
        private IDisposable SupressChildNodesEvents()
        {
            _childNodesEventsSuppressCount++;
            return Disposable.Create(() => _childNodesEventsSuppressCount--);
        }

        private readonly KlCategoriesTreeViewModel _tree;
        private ICollection<KlCategoryNodeViewModel> _children;
        private bool _isChecked;

        private int _childNodesEventsSuppressCount = 0;

        private static readonly ICollection<KlCategoryNodeViewModel> Empty = new KlCategoryNodeViewModel[0];
    }
}
