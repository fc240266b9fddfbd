using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;

namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox
{
    /// <summary>
    /// A list view that shows the tree of its <see cref="Model"/> as rows: each item followed by its
    /// children while it is expanded (<see cref="IExpandable"/>; items that are not expandable show
    /// their children always). A lazy item (<see cref="ILazyTreeItem"/>) loads its children when it is
    /// first expanded. The rows follow the model's collections and the items' expansion.
    /// </summary>
    public class TreeListBox : ListView
    {
        /// <summary>
        /// How long callers wait after the last change of a filter before they apply it to the tree.
        /// </summary>
        public static readonly TimeSpan ApplyFilterTimeout = TimeSpan.FromMilliseconds(300);

        public static readonly DependencyProperty ModelProperty =
            DependencyProperty.Register(nameof(Model), typeof(ITreeModel), typeof(TreeListBox), new PropertyMetadata(null, OnModelChanged));

        private readonly ObservableCollection<object> _rows = new();
        private readonly Dictionary<object, int> _levels = new(ReferenceEqualityComparer.Instance);
        private readonly List<INotifyCollectionChanged> _watchedCollections = new();
        private readonly List<INotifyPropertyChanged> _watchedItems = new();

        public TreeListBox()
        {
            ItemsSource = _rows;
        }

        public ITreeModel Model
        {
            get => (ITreeModel)GetValue(ModelProperty);
            set => SetValue(ModelProperty, value);
        }

        /// <summary>
        /// The depth of the row's item in the tree, 0 for a root; -1 for an item not shown.
        /// </summary>
        private int GetLevel(object item) => item != null && _levels.TryGetValue(item, out var level) ? level : -1;

        protected override DependencyObject GetContainerForItemOverride() => new TreeListBoxItem();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is TreeListBoxItem;

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            if (element is TreeListBoxItem container)
                container.Level = GetLevel(item);
        }

        private static void OnModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((TreeListBox)d).Rebuild();

        private void Rebuild()
        {
            var selected = SelectedItem;
            Unwatch();
            _rows.Clear();
            _levels.Clear();

            var model = Model;
            if (model != null)
                AddLevel(model, model.Roots, 0);

            if (selected != null && _levels.ContainsKey(selected))
                SelectedItem = selected;
        }

        private void AddLevel(ITreeModel model, IEnumerable items, int level)
        {
            if (items == null)
                return;

            Watch(items as INotifyCollectionChanged);
            foreach (var item in items.Cast<object>().ToList())
            {
                if (item == null || _levels.ContainsKey(item))
                    continue;

                _rows.Add(item);
                _levels[item] = level;
                if (item is INotifyPropertyChanged observable)
                {
                    observable.PropertyChanged += OnItemPropertyChanged;
                    _watchedItems.Add(observable);
                }

                var expanded = item is not IExpandable expandable || expandable.IsExpanded;
                if (!expanded)
                    continue;

                if (item is ILazyTreeItem lazy && lazy.HasChildren)
                    lazy.LoadChildren();
                AddLevel(model, model.GetChildren(item), level + 1);
            }
        }

        private void Watch(INotifyCollectionChanged collection)
        {
            if (collection == null || _watchedCollections.Contains(collection))
                return;

            collection.CollectionChanged += OnCollectionChanged;
            _watchedCollections.Add(collection);
        }

        private void Unwatch()
        {
            foreach (var collection in _watchedCollections)
                collection.CollectionChanged -= OnCollectionChanged;
            _watchedCollections.Clear();
            foreach (var item in _watchedItems)
                item.PropertyChanged -= OnItemPropertyChanged;
            _watchedItems.Clear();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Rebuild();

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IExpandable.IsExpanded) || string.IsNullOrEmpty(e.PropertyName))
                Rebuild();
        }
    }

    /// <summary>
    /// The row of a <see cref="TreeListBox"/>; its <see cref="Level"/> gives the indent of the row.
    /// </summary>
    public class TreeListBoxItem : ListViewItem
    {
        public static readonly DependencyProperty LevelProperty =
            DependencyProperty.Register(nameof(Level), typeof(int), typeof(TreeListBoxItem), new PropertyMetadata(0));

        public int Level
        {
            get => (int)GetValue(LevelProperty);
            set => SetValue(LevelProperty, value);
        }
    }
}
