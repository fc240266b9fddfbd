/*
 * A templated control that shows as many items as fit inside its Selector part and moves the rest
 * into the context menu of a menu button part. ItemsSource is copied into the selector, and for
 * each item a MenuItem is built whose command selects that item. Whenever the source, its
 * collection or the size changes, InvalidateItemVisibility checks each item container against the
 * selector bounds, collapses the ones that do not fit and shows their menu entries instead.
 * SelectedItem binds two-way and is pushed into the selector, while selector changes flow back.
 * Each refresh method returns without acting until the control is loaded and its template has been
 * applied.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Localization.Services.Statistics;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.UiKit.Controls;
using static NorveVia.UI.Framework.UiKit.Extensions.DependencyObjectExtensions;
using NorveVia.UI.Core.Visuals.Extensions;
using MenuItem = System.Windows.Controls.MenuItem;
using ContextMenu = System.Windows.Controls.ContextMenu;

namespace NorveVia.UI.Core.Visuals.Controls.Flexible
{
    public class FlexibleSelector : Control, ISupportListItemClickInfo
    {
        public static readonly DependencyProperty ItemTemplateProperty
            = DependencyProperty.Register("ItemTemplate", typeof(DataTemplate), typeof(FlexibleSelector));

        public static readonly DependencyProperty SelectorStyleProperty
            = DependencyProperty.Register("SelectorStyle", typeof(Style), typeof(FlexibleSelector));

        public static readonly DependencyProperty ContextMenuButtonStyleProperty
            = DependencyProperty.Register("ContextMenuButtonStyle", typeof(Style), typeof(FlexibleSelector));

        /// <summary>
        /// Binds two-way by default, so a menu command or selector change that writes it also
        /// updates the bound source.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty
            = DependencyProperty.Register("SelectedItem", typeof(object), typeof(FlexibleSelector),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedItemChanged));

        public static readonly DependencyProperty ItemsSourceProperty
            = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(FlexibleSelector),
                new PropertyMetadata(null, OnItemsSourceChanged));

        /// <summary>
        /// _selector and _menuButton stay null until OnApplyTemplate, and the refresh guards depend
        /// on that.
        /// </summary>
        private Selector _selector;
        private ContextMenuButton _menuButton;
        /// <summary>
        /// Wraps InvalidateItemVisibility; OnSizeChanged triggers it through Execute.
        /// </summary>
        private readonly DeferredAction _deferredAction;
        /// <summary>
        /// One entry per source item in source order, rebuilt by InvalidateItemPresenters and read
        /// by InvalidateItemVisibility.
        /// </summary>
        private readonly List<ItemElement> _items = new List<ItemElement>();

        static FlexibleSelector()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(FlexibleSelector), new FrameworkPropertyMetadata(typeof(FlexibleSelector)));
        }

        public FlexibleSelector()
        {
            // Loaded reruns all three refreshes, because earlier calls return early before
            // loading; presenters come first so the selector holds the items before SelectedItem
            // is applied to it.
            Loaded += (_, _) =>
            {
                InvalidateItemPresenters();
                InvalidateItemVisibility();
                InvalidateSelectedItem();
            };

            SizeChanged += (_, _) => OnSizeChanged();

            _deferredAction = new DeferredAction(InvalidateItemVisibility);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public Style SelectorStyle
        {
            get => (Style)GetValue(SelectorStyleProperty);
            set => SetValue(SelectorStyleProperty, value);
        }

        public Style ContextMenuButtonStyle
        {
            get => (Style)GetValue(ContextMenuButtonStyleProperty);
            set => SetValue(ContextMenuButtonStyleProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((FlexibleSelector)d).OnSelectedItemChanged();
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is FlexibleSelector selector)
            {
                // Rebuilds for the new source, then moves the CollectionChanged subscription from
                // the old collection to the new one.
                selector.OnItemsSourceChanged();
                selector.UnsubscribeOnCollectionChanged(e.OldValue);
                selector.SubscribeOnCollectionChanged(e.NewValue);
            }
        }

        private void SubscribeOnCollectionChanged(object newValue)
        {
            if (newValue is INotifyCollectionChanged notifyCollectionChanged)
            {
                notifyCollectionChanged.CollectionChanged += OnCollectionChangedHandler;
            }
        }

        private void UnsubscribeOnCollectionChanged(object oldValue)
        {
            if (oldValue is INotifyCollectionChanged notifyCollectionChanged)
            {
                notifyCollectionChanged.CollectionChanged -= OnCollectionChangedHandler;
            }
        }

        /// <summary>
        /// Any add, remove, move, replace or reset rebuilds every container and menu entry from
        /// scratch.
        /// </summary>
        private void OnCollectionChangedHandler(object sender, NotifyCollectionChangedEventArgs args)
        {
            InvalidateItemPresenters();
        }

        public override void OnApplyTemplate()
        {
            // Both parts are required; the menu button starts Hidden until some item overflows.
            _menuButton = GetTemplateChild("PART_Menu") as ContextMenuButton;
            Guard.IsNotNull(_menuButton, "Menu button must not be null null", nameof(_menuButton));
            _menuButton.Visibility = Visibility.Hidden;

            _selector = GetTemplateChild("PART_Selector") as Selector;
            Guard.IsNotNull(_selector, "Selector must not be null null", nameof(_selector));
            // Pushes the selector's choice into SelectedItem, whose change callback writes the
            // same value back to the selector.
            _selector.SelectionChanged += (_, _) => SelectedItem = _selector.SelectedItem;
        }

        private void OnSelectedItemChanged()
        {
            InvalidateSelectedItem();
        }

        private void OnItemsSourceChanged()
        {
            InvalidateItemPresenters();
        }

        private void OnSizeChanged()
        {
            // Besides the immediate pass, a deferred pass is requested with the argument 200, so
            // visibility is checked a second time through the deferred action.
            _deferredAction.Execute(200);
            InvalidateItemVisibility();
        }

        private void InvalidateItemPresenters()
        {
            if (!IsLoaded || _selector == null || _menuButton == null || ItemsSource == null)
            {
                return;
            }

            // The selector gets its own copy of the items and does not observe the source
            // collection directly; changes reach it only through this rebuild.
            _selector.ItemsSource = new ObservableCollection<object>(ItemsSource.Cast<object>());
            _selector.UpdateLayout();

            _items.Clear();
            foreach (var item in ItemsSource)
            {
                // Containers are looked up after the forced layout pass has generated them. An item that has
                // no generated container fails the guard.
                var selectorItem = (FrameworkElement)_selector.ItemContainerGenerator.ContainerFromItem(item);
                Guard.IsNotNull(selectorItem, "selectorItem", nameof(selectorItem));
                var menuItem = CreateContextMenuItem(item, selectorItem);
                _items.Add(new ItemElement { DataContext = item, SelectorElement = selectorItem, MenuElement = menuItem });
                // Each container reruns the visibility pass when it loads; until every container
                // has loaded, that pass returns early.
                selectorItem.WhenLoaded(() => InvalidateItemVisibility());
            }

            // The context menu is created once and reused; each rebuild replaces only its
            // ItemsSource.
            if (_menuButton.ContextMenu == null)
            {
                _menuButton.ContextMenu = new ContextMenu();
            }
            _menuButton.ContextMenu.ItemsSource = new ObservableCollection<MenuItem>(_items.Select(item => item.MenuElement).ToList());
        }

        private void InvalidateItemVisibility()
        {
            if (!IsLoaded || _selector == null || _menuButton == null || ItemsSource == null)
            {
                return;
            }

            if (_items.Any(i => !i.SelectorElement.IsLoaded))
            {
                return;
            }

            foreach (var item in _items)
            {
                // Every item is first reset to the shown-in-selector state, then swapped to the
                // menu if its container does not fit.
                item.SelectorElement.Visibility = Visibility.Visible;
                item.MenuElement.Visibility = Visibility.Collapsed;

                if (!CheckItemPresenterFitness(item.SelectorElement))
                {
                    item.SelectorElement.Visibility = Visibility.Collapsed;
                    item.MenuElement.Visibility = Visibility.Visible;
                }
            }

            // Example: with items A, B and C where only C overflows, C's menu entry is visible, so
            // the button becomes Visible; Hidden keeps the button's layout space reserved when
            // nothing overflows.
            if (_items.Any(item => item.MenuElement.Visibility == Visibility.Visible))
            {
                _menuButton.Visibility = Visibility.Visible;
            }
            else
            {
                _menuButton.Visibility = Visibility.Hidden;
            }
        }

        private void InvalidateSelectedItem()
        {
            if (!IsLoaded || _selector == null || _menuButton == null || ItemsSource == null)
            {
                return;
            }

            _selector.SelectedItem = SelectedItem;
        }

        private MenuItem CreateContextMenuItem(object item, FrameworkElement itemPresenter)
        {
            // The command sets SelectedItem, which reaches the selector through
            // OnSelectedItemChanged, so choosing a menu entry selects the hidden item.
            var menuElement = new MenuItem()
            {
                DataContext = item,
                Command = new DelegateCommand(() => SelectedItem = item)
            };

            // Check state and header are wired only after the container has loaded, because its
            // visual children, including any TextBlock, exist only then.
            itemPresenter.WhenLoaded(() =>
            {
                if (itemPresenter is ListBoxItem listBoxItem)
                {
                    menuElement.IsCheckable = true;

                    // Two-way binding to IsSelected keeps the check mark and the container's
                    // selection in step in both directions.
                    BindingOperations.SetBinding(
                        menuElement,
                        MenuItem.IsCheckedProperty,
                        new Binding
                        {
                            Source = listBoxItem,
                            Path = new PropertyPath(ListBoxItem.IsSelectedProperty),
                            Mode = BindingMode.TwoWay
                        });
                }

                // The header mirrors the first TextBlock in the container, so the menu shows the
                // same text as the item; without one, the header is the data item itself.
                var textBlock = itemPresenter.FindVisualChildren<TextBlock>(false).FirstOrDefault();
                if (textBlock != null)
                {
                    BindingOperations.SetBinding(
                        menuElement,
                        HeaderedItemsControl.HeaderProperty,
                        new Binding
                        {
                            Source = textBlock,
                            Path = new PropertyPath(TextBlock.TextProperty),
                        });
                }
                else
                {
                    menuElement.Header = item;
                }
            });

            return menuElement;
        }

        private bool CheckItemPresenterFitness(FrameworkElement itemPresenter)
        {
            // Both rectangles are in selector coordinates, and Rect.Contains requires the whole
            // container inside, edges included. Example: a selector 300 wide and 40 high with a
            // container at X 250 and width 80 spans 250 to 330, so that item does not fit and
            // moves to the menu.
            var selectorRect = new Rect(0, 0, _selector.ActualWidth, _selector.ActualHeight);
            var itemPresenterLocation = itemPresenter.TransformToAncestor(_selector).Transform(new Point(0, 0));
            var itemPresenterRect = new Rect(itemPresenterLocation.X, itemPresenterLocation.Y, itemPresenter.ActualWidth, itemPresenter.ActualHeight);

            return selectorRect.Contains(itemPresenterRect);
        }

        /// <summary>
        /// Links one data item to its container in the selector and to its entry in the context
        /// menu.
        /// </summary>
        private class ItemElement
        {
            public FrameworkElement SelectorElement { get; set; }
            public MenuItem MenuElement { get; set; }
            public object DataContext { get; set; }
        }
    }
}
