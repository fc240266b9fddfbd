/*
 * Presents two category trees, one for content categories and one for format categories, and
 * connects each to an ICategoriesManager supplied through a dependency property. Both trees are
 * built once in the constructor from fixed category lists. When a manager is assigned, its tree
 * receives it as CategoriesProvider. The control then subscribes to the manager's PropertyChanged
 * and forwards each changed property name to the tree, and it stops listening to the previous
 * manager. The control also raises its own PropertyChanged for the model properties. When
 * CategoryFilter changes, it raises PropertyChanged for the manager properties whose flags are
 * set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using NorveVia.Kes.UI.Settings.UserControls;
using NorveVia.Kes.UI.WebControl;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.ViewModel.Model;

namespace NorveVia.Kes.UI.Settings.View.Protection.WebControl.Controls
{
    public partial class FilterCategoriesEditorControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Defaults to both the Content and Format flags. The change callback only raises
        /// notifications and never rebuilds either tree.
        /// </summary>
        public static readonly DependencyProperty CategoryFilterProperty = DependencyProperty.Register(
                nameof(CategoryFilter),
                typeof(CategoryFilterType),
                typeof(FilterCategoriesEditorControl),
                new FrameworkPropertyMetadata(CategoryFilterType.Content | CategoryFilterType.Format,
                        OnCategoryFilterPropertyChanged));

        /// <summary>
        /// Assigning a manager hands it to the prebuilt content tree rather than creating a new
        /// tree. The default is null.
        /// </summary>
        public static readonly DependencyProperty ContentCategoriesProperty = DependencyProperty.Register(
                nameof(ContentCategories),
                typeof(ICategoriesManager<ContentCategory>),
                typeof(FilterCategoriesEditorControl),
                new FrameworkPropertyMetadata(OnContentCategoriesPropertyChanged));

        public static readonly DependencyProperty FormatCategoriesProperty = DependencyProperty.Register(
                nameof(FormatCategories),
                typeof(ICategoriesManager<FormatCategory>),
                typeof(FilterCategoriesEditorControl),
                new FrameworkPropertyMetadata(OnFormatCategoriesPropertyChanged));

        /// <summary>
        /// Every member of the FormatCategory enum, computed once for the type and shared by all
        /// instances. Each member becomes a top-level format node with no children.
        /// </summary>
        private static readonly FormatCategory[] _availableDataFormats = EnumOperations
                .GetMembers<FormatCategory>()
                .ToArray();
        /// <summary>
        /// Root nodes created in the constructor and kept for the control's lifetime. Only their
        /// CategoriesProvider is replaced afterwards.
        /// </summary>
        private readonly CategoryNode<ContentCategory> _contentCategoriesModel;
        private readonly CategoryNode<FormatCategory> _formatCategoriesModel;

        public FilterCategoriesEditorControl()
        {
            InitializeComponent();
            // Built after InitializeComponent. Each tree takes the current value of its manager
            // property as its provider, and later assignments go through the property change
            // callbacks.
            _contentCategoriesModel = MakeContentCategoriesModel();
            _formatCategoriesModel = MakeFormatCategoriesModel();
        }

        public CategoryFilterType CategoryFilter
        {
            get => (CategoryFilterType) GetValue(CategoryFilterProperty);
            set => SetValue(CategoryFilterProperty, value);
        }

        public ICategoriesManager<ContentCategory> ContentCategories
        {
            get => (ICategoriesManager<ContentCategory>) GetValue(ContentCategoriesProperty);
            set => SetValue(ContentCategoriesProperty, value);
        }

        public ICategoriesManager<FormatCategory> FormatCategories
        {
            get => (ICategoriesManager<FormatCategory>) GetValue(FormatCategoriesProperty);
            set => SetValue(FormatCategoriesProperty, value);
        }

        /// <summary>
        /// Returns the same root node every time. Bindings learn of a new manager only through the
        /// PropertyChanged raised in OnContentCategoriesPropertyChanged.
        /// </summary>
        public ITreeModel ContentCategoriesModel => _contentCategoriesModel;

        public ITreeModel FormatCategoriesModel => _formatCategoriesModel;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private static void OnCategoryFilterPropertyChanged(DependencyObject d,
                DependencyPropertyChangedEventArgs e)
        {
            var categoryEditor = (FilterCategoriesEditorControl) d;
            // For the default Content | Format value, both ContentCategories and FormatCategories
            // are raised. A flag that HasFlag does not find raises nothing for its property.
            var categoryFilter = (CategoryFilterType) e.NewValue;
            if (categoryFilter.HasFlag(CategoryFilterType.Content))
            {
                categoryEditor.RaisePropertyChanged(nameof(ContentCategories));
            }
            if (categoryFilter.HasFlag(CategoryFilterType.Format))
            {
                categoryEditor.RaisePropertyChanged(nameof(FormatCategories));
            }
        }

        private static void OnContentCategoriesPropertyChanged(DependencyObject d,
                DependencyPropertyChangedEventArgs e)
        {
            var categoryEditor = (FilterCategoriesEditorControl) d;
            categoryEditor._contentCategoriesModel.CategoriesProvider =
                    (ICategoriesManager<ContentCategory>) e.NewValue;
            // Both helpers skip null values and values that do not implement
            // INotifyPropertyChanged. Such a manager still becomes the provider, but its later
            // changes are not forwarded to the tree.
            TrySubscribeOnPropertyChanged(e.NewValue, categoryEditor.OnContentCategoriesChanged);
            TryUnsubscribeOnPropertyChanged(e.OldValue, categoryEditor.OnContentCategoriesChanged);
            // The tree object itself is unchanged, so this notification is what prompts bindings
            // to re-read the tree with its new provider.
            categoryEditor.RaisePropertyChanged(nameof(ContentCategoriesModel));
        }

        private void OnContentCategoriesChanged(object sender, PropertyChangedEventArgs e)
        {
            // Passes the manager's changed property name straight to the content tree, which
            // decides what to refresh.
            _contentCategoriesModel.RaiseCategoryChanged(e.PropertyName);
        }

        private static void OnFormatCategoriesPropertyChanged(DependencyObject d,
                DependencyPropertyChangedEventArgs e)
        {
            var categoryEditor = (FilterCategoriesEditorControl) d;
            categoryEditor._formatCategoriesModel.CategoriesProvider =
                    (ICategoriesManager<FormatCategory>) e.NewValue;
            // Same order as for content managers: subscribe to the new value, unsubscribe from the
            // old one, then notify that FormatCategoriesModel changed.
            TrySubscribeOnPropertyChanged(e.NewValue, categoryEditor.OnFormatCategoriesChanged);
            TryUnsubscribeOnPropertyChanged(e.OldValue, categoryEditor.OnFormatCategoriesChanged);
            categoryEditor.RaisePropertyChanged(nameof(FormatCategoriesModel));
        }

        private void OnFormatCategoriesChanged(object sender, PropertyChangedEventArgs e)
        {
            // Passes the manager's changed property name straight to the format tree.
            _formatCategoriesModel.RaiseCategoryChanged(e.PropertyName);
        }

        private CategoryNode<ContentCategory> MakeContentCategoriesModel()
        {
            var rootNode = MakeCategoriesTree(ContentCategoryHelper.AvailableContentCategories);
            rootNode.CategoriesProvider = ContentCategories;
            return rootNode;
        }

        private CategoryNode<FormatCategory> MakeFormatCategoriesModel()
        {
            // Format categories are flat. Each enum member maps to an empty array, so
            // MakeCategoryNode adds no children to it.
            var rootNode = MakeCategoriesTree(
                    _availableDataFormats.ToDictionary(dataFormat => dataFormat, _ => new FormatCategory[0]));
            rootNode.CategoriesProvider = FormatCategories;
            return rootNode;
        }

        private CategoryNode<TCategory> MakeCategoriesTree<TCategory>(
                IDictionary<TCategory, TCategory[]> categories) where TCategory : struct, IConvertible
        {
            // The root is created without a category and only holds the top-level nodes, added in
            // the dictionary's enumeration order.
            var rootNode = new CategoryNode<TCategory>();
            foreach (var keyValuePair in categories)
            {
                var categoryNode = MakeCategoryNode(keyValuePair.Key, keyValuePair.Value);
                rootNode.AddChild(categoryNode);
            }
            return rootNode;
        }

        private CategoryNode<TCategory> MakeCategoryNode<TCategory>(TCategory category,
                IEnumerable<TCategory> subCategories) where TCategory : struct, IConvertible
        {
            var result = new CategoryNode<TCategory>(category);
            // Null marks a leaf. The recursive call passes null, so a tree never goes deeper than
            // two levels below the root.
            if (subCategories != null)
            {
                foreach (var subCategory in subCategories)
                {
                    var subCategoryNode = MakeCategoryNode(subCategory, null);
                    result.AddChild(subCategoryNode);
                }
            }
            return result;
        }

        private static void TrySubscribeOnPropertyChanged(object obj,
                System.ComponentModel.PropertyChangedEventHandler onPropertyChanged)
        {
            // Pattern match handles both null and non-notifying objects by doing nothing.
            if (obj is INotifyPropertyChanged notifyPropertyChanged)
            {
                notifyPropertyChanged.PropertyChanged += onPropertyChanged;
            }
        }

        private static void TryUnsubscribeOnPropertyChanged(object obj,
                System.ComponentModel.PropertyChangedEventHandler onPropertyChanged)
        {
            // Removing a handler that was never added has no effect, so this is harmless for a
            // manager that was not subscribed.
            if (obj is INotifyPropertyChanged notifyPropertyChanged)
            {
                notifyPropertyChanged.PropertyChanged -= onPropertyChanged;
            }
        }

        private void RaisePropertyChanged(string propertyName)
        {
            // With no subscribers the null-conditional call does nothing, which is why the static
            // callbacks can raise at any time.
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
