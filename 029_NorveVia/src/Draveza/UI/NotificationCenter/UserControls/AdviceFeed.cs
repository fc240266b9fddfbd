/*
 * Shows a horizontal, scrollable strip of advice tiles whose items are animated in, recoloured and
 * animated out instead of changing abruptly. The bound VisibleAdvices collection is mirrored into
 * a private shadow collection that serves as ItemsSource. A removed advice stays in that shadow
 * collection, listed in the removal set, until its collapse animation finishes, and index
 * conversions skip these transient entries. CountOfNotVisibleAdvices adds, updates or removes a
 * trailing "show all" tile. Tile widths are recomputed by splitting the items panel width among
 * the active tiles, with animation when a container is prepared and debounced without animation
 * after a resize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows;
using NorveVia.Kis.UI.NotificationCenter.ViewModel;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Throttlers;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Collections;
using Option = NorveVia.UI.Core.Option;
using System.Windows.Media;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Windows.Media.Animation;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.NotificationCenter.UserControls
{
    /// <summary>
    /// ListBox with its own item container type whose template must provide a ScrollArea and two
    /// line-scroll buttons; OnApplyTemplate fails its guards when any of them is missing.
    /// </summary>
    [TemplatePart(Name = PART_ScrollViewer, Type = typeof(ScrollArea))]
    [TemplatePart(Name = PART_LineRightButton, Type = typeof(Button))]
    [TemplatePart(Name = PART_LineLeftButton, Type = typeof(Button))]
    public sealed class AdviceFeed : ListBox
    {
        /// <summary>
        /// Points the default style key at this type so the theme style written for AdviceFeed is
        /// applied instead of the plain ListBox style.
        /// </summary>
        static AdviceFeed()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AdviceFeed), new FrameworkPropertyMetadata(typeof(AdviceFeed)));
        }

        /// <summary>
        /// Wires the item, resize and shadow-collection listeners; template parts are not available
        /// yet, so anything touching the scroll area is deferred to OnApplyTemplate.
        /// </summary>
        public AdviceFeed()
        {
            ((INotifyCollectionChanged)Items).CollectionChanged += OnItemsCollectionChanged;
            ItemContainerGenerator.StatusChanged += OnItemContainerGeneratorStatusChanged;
            // Resizes arrive in bursts, so width recalculation waits until 250 ms pass with no
            // further SizeChanged, then snaps widths without animation.
            _sizeChangedHandler = DeferredActionFactory.CreateDebouncerOnUi(
                () =>
                {
                    ItemContainerWidthAdjustment(false);
                },
                TimeSpan.FromMilliseconds(250),
                DeferredActionOptions.Default,
                System.Windows.Threading.DispatcherPriority.Normal);

            SizeChanged += (s, e) => _sizeChangedHandler.Execute();

            // After every shadow change the trailing show-all tile, if present, learns whether it
            // is the only tile left, for example when all advices are hidden and only the counter
            // remains.
            _shadowCollection.CollectionChanged += (sender, args) =>
            {
                _shadowCollection
                    .LastOrDefault()
                    .As<ShowAllAdvicesTile>()
                    .Do(showAllAdvicesTile =>
                    {
                        showAllAdvicesTile.IsLonelyTile = _shadowCollection.Count == 1;
                    });
            };
        }

        /// <summary>
        /// Reports whether any tile is still in motion: true while a removal is pending, or while
        /// any container is not fully opaque or not at the computed target width; an item with no
        /// generated container yields the default true.
        /// </summary>
        public bool IsAnimationActive()
        {
            return _itemsMarkedForRemoval.Any() ||
                Items.Cast<object>().Any(item =>
                    ItemContainerGenerator.ContainerFromItem(item)
                        .As<ListBoxItem>()
                        .LiftToNullable(container => container.Opacity != 1 || container.Width != GetTargetItemContainerWidth())
                        .GetValueOrDefault(true));
        }

        /// <summary>
        /// Template parts are fetched and hooked here; the scroll and width helpers check for a
        /// null scroll area because they can run before this method.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _scrollViewer = Guard.EnsureIsInstanceOfType<ScrollArea>(GetTemplateChild(PART_ScrollViewer));
            // Wheel input is intercepted before the scroll area scrolls the strip; see
            // OnMouseWheelStaticPosition.
            _scrollViewer.PreviewMouseWheel += OnMouseWheelStaticPosition;

            // Before a press inside the strip reaches a button, the nearest ButtonBase ancestor is
            // found (through Parent for content elements, otherwise from the visual element
            // itself) and made non-focusable; the Click handler restores it and unhooks itself, so
            // the suppression lasts for a single click.
            _scrollViewer.PreviewMouseLeftButtonDown += (sender, args) =>
            {
                args.OriginalSource
                    .As<FrameworkContentElement>()
                    .Chain(
                        element => Option.FromReference<DependencyObject>(element.Parent),
                        () => args.OriginalSource.As<FrameworkElement>().Chain(element => element.As<DependencyObject>()))
                    .Lift(element => element.FindVisualParent<ButtonBase>())
                    .If(button => button.Focusable)
                    .Do(button => 
                    { 
                        button.SetCurrentValue(FocusableProperty, false);
                        button.Click += OnClickToDisableBrokenFocusVisualAfterButtonClicking;
                    });
            };
            // Any scroll away from the left edge means some tiles are off screen, so
            // IsAllTilesVisible is cleared here; setting it back to true only happens in
            // ItemContainerWidthAdjustment.
            _scrollViewer.ScrollChanged += (sender, args) =>
            {
                if (_scrollViewer.HorizontalOffset > 0)
                {
                    IsAllTilesVisible = false;
                }
                UpdateScrollButtonsVisibility();
            };

            // The items panel sits inside the scroll area content and exists only after the
            // template is laid out, so it is looked up lazily on first width calculation and
            // cached.
            _itemsPanelProvider = new Lazy<Panel>(() =>
            {
                var panel = Guard
                    .EnsureIsInstanceOfType<FrameworkElement>(_scrollViewer.Content)
                    .FindVisualChild<Panel>();
                Guard.IsNotNull(panel, "Cannot locate ListBoxItem containers panel inside ScrollViewer");

                return panel;
            });
            Guard.IsNotNull(_itemsPanelProvider);

            _scrollRightButton = Guard.EnsureIsInstanceOfType<Button>(GetTemplateChild(PART_LineRightButton));
            _scrollRightButton.Click += ScrollToNextAdvice;
            _scrollLeftButton = Guard.EnsureIsInstanceOfType<Button>(GetTemplateChild(PART_LineLeftButton));
            Guard.IsNotNull(_scrollLeftButton);
            _scrollLeftButton.Click += ScrollToPreviousAdvice;

            // PrepareContainerForItemOverride reads this brush from the style resources for the
            // show-all tile, so the style must define it.
            Guard.Assert(Style.Resources.Contains(ShowAllAdvicesBackgroundResourceKey));
        }

        /// <summary>
        /// Backed by IsWideModeProperty; set privately from the scroll and width logic and readable
        /// by bindings.
        /// </summary>
        public bool IsAllTilesVisible
        {
            get { return (bool)GetValue(IsWideModeProperty); }
            private set { SetValue(IsWideModeProperty, value); }
        }

        #region Down count of not visible advices property

        /// <summary>
        /// Number of advices that are not in the strip; a non-zero value keeps a trailing show-all
        /// tile showing that number, and zero removes it.
        /// </summary>
        public int CountOfNotVisibleAdvices
        {
            get { return (int)GetValue(CountOfNotVisibleAdvicesProperty); }
            set { SetValue(CountOfNotVisibleAdvicesProperty, value); }
        }

        /// <summary>
        /// Keeps the show-all tile in step with the count: at zero it is animated out and then
        /// removed, otherwise the existing tile is updated or a new one is appended to the end of
        /// the shadow collection.
        /// </summary>
        private static void OnCountOfNotVisibleAdvicesChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            obj.As<AdviceFeed>()
                .If(p => args.NewValue is int)
                .Do(adviceFeedControl =>
                {
                    var actualCount = (int)args.NewValue;
                    var lastTile = adviceFeedControl._shadowCollection.LastOrDefault();

                    // remove show all advices tile from collection if there are no advices to be shown
                    if (actualCount == 0)
                    {
                        lastTile
                            .As<ShowAllAdvicesTile>()
                            .Do(showAllTile =>
                            {
                                // Removal from the shadow collection is the single completion step
                                // shared by both animations and the no-container path.
                                Func<bool> animationCompleted = () => adviceFeedControl._shadowCollection.Remove(showAllTile);

                                adviceFeedControl // try collapse tile immediately
                                    .ItemContainerGenerator.ContainerFromItem(showAllTile)
                                    .As<AdviceFeedListBoxItem>()
                                    .Do(container =>
                                    {
                                        // With other tiles present the tile just fades out; as the
                                        // last tile it collapses vertically so the whole strip
                                        // shrinks away.
                                        if (adviceFeedControl._shadowCollection.Count > 1)
                                        {
                                            container.StartDisappearAnimation(AdviceCollapsingDuration.TimeSpan, () => animationCompleted());
                                        }
                                        else
                                        {
                                            container.StartVerticalCollapseAnimation(AdviceCollapsingDuration.TimeSpan, default, () => animationCompleted());
                                        }
                                    })
                                    .Otherwise(() => animationCompleted()); // if container is not in panel (for example ListBox is not attached to visual tree) - tile will be removed immediately
                            });
                    }
                    else
                    {
                        lastTile
                            .As<ShowAllAdvicesTile>()
                            .Do(showAllAdvicesTile =>
                            {
                                // A count arriving while the tile is collapsing stops that
                                // animation before the number is updated.
                                adviceFeedControl
                                    .ItemContainerGenerator.ContainerFromItem(showAllAdvicesTile)
                                    .As<AdviceFeedListBoxItem>()
                                    .If(container => container.CollapseAnimationType != AdviceFeedListBoxItem.CollapsingType.NoneCollapsed)
                                    .Do(container => container.StopCollapseAnimation());

                                showAllAdvicesTile.CountOfHiddentAdvices = actualCount;
                            })
                            .Otherwise(() => 
                            {
                                adviceFeedControl._shadowCollection.Add(new ShowAllAdvicesTile(actualCount));
                            });
                    }
                });
        }

        /// <summary>
        /// Registered under the IsAllTilesVisible name, so bindings and XAML refer to it as
        /// IsAllTilesVisible.
        /// </summary>
        public static readonly DependencyProperty IsWideModeProperty = DependencyProperty.Register(
            nameof(IsAllTilesVisible),
            typeof(bool),
            typeof(AdviceFeed));

        public static readonly DependencyProperty CountOfNotVisibleAdvicesProperty = DependencyProperty.Register(
            nameof(CountOfNotVisibleAdvices),
            typeof(int),
            typeof(AdviceFeed),
            new PropertyMetadata(0, OnCountOfNotVisibleAdvicesChanged));

        public ICommand ShowAllAdvicesCommand
        {
            get { return (ICommand)GetValue(ShowAllAdvicesCommandProperty); }
            set { SetValue(ShowAllAdvicesCommandProperty, value); }
        }

        public static readonly DependencyProperty ShowAllAdvicesCommandProperty = DependencyProperty.Register(
            nameof(ShowAllAdvicesCommand),
            typeof(ICommand),
            typeof(AdviceFeed));

        #endregion Down count of not visible advices property

        /// <summary>
        /// Source collection of notifications; the control never binds it directly but copies it
        /// into the shadow collection and follows its change events.
        /// </summary>
        public ObservableCollection<NotificationViewModel> VisibleAdvices
        {
            get { return (ObservableCollection<NotificationViewModel>)GetValue(VisibleAdvicesProperty); }
            set { SetValue(VisibleAdvicesProperty, value); }
        }

        /// <summary>
        /// Swaps change subscriptions from the old collection to the new one and rebuilds the
        /// shadow collection from scratch, appending a show-all tile when the current hidden count
        /// is non-zero.
        /// </summary>
        private static void OnVisibleAdvicesChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            obj.As<AdviceFeed>()
                .Do(adviceFeedControl =>
                {
                    args.OldValue
                    .As<ObservableCollection<NotificationViewModel>>()
                    .Do(oldCollection =>
                    {
                        oldCollection.CollectionChanged -= adviceFeedControl.OnObservableCollectionChanged;
                    });
                    // Clearing first means tiles that were mid-removal from the previous
                    // collection vanish at once instead of finishing their animation.
                    adviceFeedControl._shadowCollection.Clear();
                    args.NewValue
                    .As<ObservableCollection<NotificationViewModel>>()
                    .Do(newCollection =>
                    {
                        adviceFeedControl._shadowCollection.AddRange(newCollection);
                        if (adviceFeedControl.CountOfNotVisibleAdvices != 0)
                        {
                            adviceFeedControl._shadowCollection.Add(new ShowAllAdvicesTile(adviceFeedControl.CountOfNotVisibleAdvices));
                        }

                        // ItemsSource always points at the shadow collection, which keeps
                        // transient tiles that VisibleAdvices no longer contains.
                        adviceFeedControl.ItemsSource = adviceFeedControl._shadowCollection;

                        newCollection.CollectionChanged += adviceFeedControl.OnObservableCollectionChanged;
                    });
                });
        }

        public static readonly DependencyProperty VisibleAdvicesProperty = DependencyProperty.Register(
            nameof(VisibleAdvices),
            typeof(ObservableCollection<NotificationViewModel>),
            typeof(AdviceFeed),
            new PropertyMetadata(OnVisibleAdvicesChanged));

        /// <summary>
        /// Attached flag set on an AdviceItem to say the user asked to ignore the advice; when the
        /// advice is later removed, it is shown as ignored and collapses after a delay.
        /// </summary>
        public static bool GetIsIgnoredActionRequested(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsIgnoreActionRequestedProperty);
        }

        public static void SetIsIgnoredActionRequested(DependencyObject obj, bool value)
        {
            obj.SetValue(IsIgnoreActionRequestedProperty, value);
        }

        public static readonly DependencyProperty IsIgnoreActionRequestedProperty = DependencyProperty.RegisterAttached("IsIgnoredActionRequested", typeof(bool), typeof(AdviceFeed), new PropertyMetadata(false));

        /// <summary>
        /// Attached flag set on an AdviceItem to say the user acted on the advice; on removal it is
        /// shown as completed and collapses after a delay.
        /// </summary>
        public static bool GetIsActionRequested(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsActionRequestedProperty);
        }

        public static void SetIsActionRequested(DependencyObject obj, bool value)
        {
            obj.SetValue(IsActionRequestedProperty, value);
        }

        public static readonly DependencyProperty IsActionRequestedProperty = DependencyProperty.RegisterAttached("IsActionRequested", typeof(bool), typeof(AdviceFeed), new PropertyMetadata(false));

        /// <summary>
        /// Every item gets an AdviceFeedListBoxItem, which supplies the colour and appear, collapse
        /// and width animations used throughout this class.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new AdviceFeedListBoxItem();
        }

        /// <summary>
        /// Styles a new container before it appears: the show-all tile gets the resource brush, a
        /// notification gets a colour from its position among non-transient tiles and recolours the
        /// tiles after it, then all widths are animated and the new container fades in.
        /// </summary>
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            element.As<AdviceFeedListBoxItem>().Do(container =>
            {
                // Items marked for removal keep their existing container, so a fresh container is
                // only ever made for an item that is not leaving.
                Guard.Assert(!_itemsMarkedForRemoval.Contains(item));

                item.As<ShowAllAdvicesTile>()
                    .Do(showAll =>
                    {
                        Style.Resources[ShowAllAdvicesBackgroundResourceKey]
                        .As<SolidColorBrush>()
                        .Do(backgroundBrush => container.Background = backgroundBrush)
                        .Otherwise(() => Guard.Fail("Cannot apply ShowAllAdvicesTile background color"));
                    })
                    .Otherwise(() =>
                    {
                        var index = _shadowCollection.IndexOf(notification => notification == item);
                        if (index < 0)
                        {
                            _tracer.TraceWarning($"{item} was not found in {nameof(_shadowCollection)}");
                        }
                        else
                        {
                            var targetPosition = ConvertToTargetIndex(index);
                            // A notification landing first while exactly one tile is leaving by
                            // vertical collapse means the strip will not become empty after all,
                            // so that leaving tile switches to a horizontal collapse instead.
                            if (targetPosition == 0)
                            {
                                if (_itemsMarkedForRemoval.Count == 1)
                                {
                                    var previousAdviceTile = ItemContainerGenerator.ContainerFromItem(_itemsMarkedForRemoval.FirstOrDefault()) as AdviceFeedListBoxItem;
                                    if (previousAdviceTile != null &&
                                        previousAdviceTile.CollapseAnimationType == AdviceFeedListBoxItem.CollapsingType.Vertical)
                                    {
                                        var adviceItem = previousAdviceTile.FindVisualChild<AdviceItem>();
                                        var removedItem = _itemsMarkedForRemoval.FirstOrDefault();
                                        if (adviceItem != null && removedItem != null)
                                        {
                                            // Ignored or completed tiles keep the delay that lets
                                            // their final state show; any other state collapses at
                                            // once.
                                            var shift = adviceItem.AdviceState is AdviceItem.AdviceItemState.Ignored or AdviceItem.AdviceItemState.Completed ?
                                                TimeBeforeAdviceStartsCollapsing :
                                                TimeSpan.Zero;
                                            previousAdviceTile.StartHorizontalCollapseAnimation(AdviceCollapsingDuration.TimeSpan, shift, () =>
                                            {
                                                _shadowCollection.Remove(removedItem);
                                                _itemsMarkedForRemoval.Remove(removedItem);
                                            }, true);
                                        }
                                    }
                                }
                            }
                            // Colour comes from the visible position; with shadow [A leaving, B,
                            // C] and C at index 2, ConvertToTargetIndex gives 2 - 1 = 1.
                            container.ContainerColor = GetColorFromIndex(targetPosition);

                            // index - targetPosition is the number of transient entries up to this
                            // index, which the recolouring walk starts from.
                            ReadjustNextAdvicesBackground(index, index - targetPosition);
                        }
                    });

                _originalTileCount = GetCountOfActiveItemsInCollection();
                // Adding a tile changes every tile's share of the panel width, so all widths are
                // animated toward the new share.
                ItemContainerWidthAdjustment(true);

                container.StartAppearAnimation(AdviceAppearingDuration.TimeSpan);
            });

            base.PrepareContainerForItemOverride(element, item);
        }

        private void OnItemContainerGeneratorStatusChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The control collapses whenever it has no items, including the show-all tile.
        /// </summary>
        private void OnItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateControlVisibility();
        }

        /// <summary>
        /// Moves two tiles back from the current scroll offset, which is used here as a tile index.
        /// </summary>
        private void ScrollToPreviousAdvice(object sender, RoutedEventArgs e)
        {
            if (HasScrolledAdvices())
            {
                // With an offset of 3 the target is index 1; anything at or below 0 snaps to the
                // left end.
                var horizontalOffset = (int)(_scrollViewer?.HorizontalOffset ?? 0);
                SetSelectedItemByIndex(horizontalOffset - AdviceShiftCount);
            }
        }

        /// <summary>
        /// Moves two tiles on from the selected index; with nothing selected (-1) the target is
        /// index 1.
        /// </summary>
        private void ScrollToNextAdvice(object sender, RoutedEventArgs e)
        {
            if (HasUnscrolledAdvices())
            {
                SetSelectedItemByIndex(SelectedIndex + AdviceShiftCount);
            }
        }

        /// <summary>
        /// Buttons exist only after OnApplyTemplate; each shows only when there is something to
        /// scroll to in its direction.
        /// </summary>
        private void UpdateScrollButtonsVisibility()
        {
            if (_scrollLeftButton == null || _scrollRightButton == null)
            {
                return;
            }

            _scrollLeftButton.Visibility = HasScrolledAdvices() ? Visibility.Visible : Visibility.Collapsed;
            _scrollRightButton.Visibility = HasUnscrolledAdvices() ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Scrolls to and selects a tile, clamping to the ends: index 0 or less scrolls fully left
        /// and selects the first item, index Count - 1 or more scrolls fully right and selects the
        /// last, and anything in between is used directly as the horizontal offset.
        /// </summary>
        private void SetSelectedItemByIndex(int index)
        {
            if (_scrollViewer == null)
            {
                return;
            }

            if (Items.Count == 0)
            {
                return;
            }

            if (index <= 0)
            {
                _scrollViewer.ScrollToLeftEnd();
                SelectedIndex = 0;
            }
            else if (index >= Items.Count - 1)
            {
                _scrollViewer.ScrollToRightEnd();
                SelectedIndex = Items.Count - 1;
            }
            else
            {
                _scrollViewer.ScrollToHorizontalOffset(index);
                SelectedIndex = index;
            }
        }

        /// <summary>
        /// True once the strip is scrolled away from its left edge.
        /// </summary>
        public bool HasScrolledAdvices()
        {
            if (_scrollViewer == null)
            {
                return false;
            }

            return _scrollViewer.HorizontalOffset > 0;
        }

        /// <summary>
        /// True when the extent remaining to the right of the offset exceeds the number of tiles
        /// that fit in the panel; offset and extent are compared with tile counts here, so the
        /// scroll area is treated as measuring in whole tiles.
        /// </summary>
        public bool HasUnscrolledAdvices()
        {
            if (_scrollViewer == null)
            {
                return false;
            }

            var extentWidth = _scrollViewer.ExtentWidth;
            var scrollableOffset = extentWidth - _scrollViewer.HorizontalOffset;

            return scrollableOffset > GetCountOfVisibleElements();
        }

        /// <summary>
        /// Estimates how many tiles fit in the panel using the first tile that is not leaving; with
        /// a 1000-wide panel and a 300-wide tile with 8 + 8 margins, 1000 / 316 truncates to 3;
        /// with no generated container the result is 0.
        /// </summary>
        private int GetCountOfVisibleElements()
        {
            object item = Items.Cast<object>()
                .FirstOrDefault(item => !_itemsMarkedForRemoval.Contains(item));

            return ItemContainerGenerator.ContainerFromItem(item)
                .As<ListBoxItem>()
                .LiftToNullable(listBoxItem => (int)(GetAvailableSpace() / GetTotalWidth(listBoxItem)))
                .GetValueOrDefault();
        }

        /// <summary>
        /// Width a tile occupies in the panel, margins included.
        /// </summary>
        private static double GetTotalWidth(ListBoxItem listBoxItem) => listBoxItem.ActualWidth + listBoxItem.Margin.Left + listBoxItem.Margin.Right;

        /// <summary>
        /// Width of the items panel, or 0 before the template has been applied.
        /// </summary>
        private double GetAvailableSpace() => _itemsPanelProvider?.Value.ActualWidth ?? 0;

        /// <summary>
        /// Recomputes tile widths and IsAllTilesVisible; widths are animated when called from
        /// container preparation and snapped when called from the resize debounce.
        /// </summary>
        private void ItemContainerWidthAdjustment(bool useWidthAnimation)
        {
            if (_scrollViewer == null)
            {
                return;
            }

            // A single active tile is handled separately: the show-all tile takes the full panel
            // width, and a lone notification is only narrowed, never widened.
            if (GetCountOfActiveItemsInCollection() == 1)
            {
                _shadowCollection
                    .FirstOrDefault(notification => notification is ShowAllAdvicesTile ||
                        (notification is NotificationViewModel viewModel && !_itemsMarkedForRemoval.Contains(viewModel)))
                    .As<BaseViewModel>()
                    .Do(tile =>
                    {
                        if (tile is ShowAllAdvicesTile showAllAdvicesTile)
                        {
                            AdjustSingleItemContainerWidth(showAllAdvicesTile, useWidthAnimation, desiredItemContainerSpace: GetDesiredListBoxItemSpace());
                        }
                        else
                        {
                            // A lone notification wider than the threshold shrinks to the space of
                            // two minimum tiles minus its margins; narrower tiles keep their
                            // width.
                            ItemContainerGenerator.ContainerFromItem(tile)
                                .As<AdviceFeedListBoxItem>()
                                .If(listBoxItem => listBoxItem.ActualWidth > 690 + ListBoxItemHorizontalMargin * 2)
                                .Do(_ => AdjustSingleItemContainerWidth(tile, useWidthAnimation, desiredItemContainerSpace: _itemContainerMinSpace * 2));
                        }
                    });
                // One active tile always counts as all tiles visible, regardless of scroll
                // position.
                IsAllTilesVisible = true;
            }
            else
            {
                AdjustItemContainersWidth(useWidthAnimation);

                // After a multi-tile layout, all tiles count as visible only when the strip is
                // not scrolled and every active tile fits.
                IsAllTilesVisible = _scrollViewer.HorizontalOffset <= 0 && GetCountOfVisibleElements() == GetCountOfActiveItemsInCollection();
                UpdateScrollButtonsVisibility();
            }
        }

        /// <summary>
        /// Gives every non-leaving tile an equal share of the panel width and reports whether any
        /// container was resized.
        /// </summary>
        private bool AdjustItemContainersWidth(bool useWidthAnimation)
        {
            double desiredItemContainerWidthSpace = GetDesiredListBoxItemSpace();

            // The adjustment is called before the || so that every item is resized; with the flag
            // first, evaluation would stop at the first resized item.
            return Items
                .Cast<object>()
                .Aggregate(false, (flag, item) => AdjustSingleItemContainerWidth(item, useWidthAnimation, desiredItemContainerWidthSpace) || flag);
        }

        /// <summary>
        /// Sets one container to the given per-tile space minus its own margins; tiles marked for
        /// removal are skipped because their collapse animation owns their width.
        /// </summary>
        private bool AdjustSingleItemContainerWidth(object item, bool useWidthAnimation, double desiredItemContainerSpace)
        {
            var widthChangedFlag = false;
            if (!_itemsMarkedForRemoval.Contains(item))
            {
                ItemContainerGenerator.ContainerFromItem(item).As<AdviceFeedListBoxItem>().Do(container =>
                {
                    // When the per-tile share is not above the minimum space, the tile falls back
                    // to AdviceItem.ItemMinWidth and the strip scrolls instead of shrinking further.
                    var desiredWidth = desiredItemContainerSpace > _itemContainerMinSpace ? desiredItemContainerSpace - (container.Margin.Left + container.Margin.Right) : AdviceItem.ItemMinWidth;
                    if (useWidthAnimation)
                    {
                        container.StartWidthAnimation(desiredWidth);
                    }
                    else
                    {
                        // A running width animation would override the local value, so it is
                        // removed before the width is assigned directly.
                        container.BeginAnimation(WidthProperty, null);
                        container.Width = desiredWidth;
                    }

                    widthChangedFlag = true;
                });
            }
            return widthChangedFlag;
        }

        /// <summary>
        /// Expected container width used by IsAnimationActive; it mirrors the per-container
        /// calculation but uses the fixed margin constant instead of each container's own margins.
        /// </summary>
        private double GetTargetItemContainerWidth()
        {
            var desiredSpace = GetDesiredListBoxItemSpace();

            return desiredSpace > _itemContainerMinSpace ? desiredSpace - (ListBoxItemHorizontalMargin * 2) : AdviceItem.ItemMinWidth;
        }

        /// <summary>
        /// Per-tile share of the panel width, or 0 when no active tiles remain, which avoids
        /// dividing by zero.
        /// </summary>
        private double GetDesiredListBoxItemSpace()
        {
            int desiredWidthDenominator = GetCountOfActiveItemsInCollection();
            return desiredWidthDenominator != 0 ? GetAvailableSpace() / desiredWidthDenominator : 0;
        }

        /// <summary>
        /// Items still staying in the strip, counting the show-all tile but not tiles whose removal
        /// animation is running.
        /// </summary>
        private int GetCountOfActiveItemsInCollection() => Items.Count - _itemsMarkedForRemoval.Count;

        /// <summary>
        /// Mirrors changes in VisibleAdvices into the shadow collection: removals and resets start
        /// animations, additions are inserted past transient entries, replacements swap in place;
        /// any other action fails a guard.
        /// </summary>
        private void OnObservableCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            sender.As<ObservableCollection<NotificationViewModel>>()
                .Do(collection =>
                {
                    switch (e.Action)
                    {
                        case NotifyCollectionChangedAction.Remove:
                            // Removed advices are not taken out of the shadow collection here;
                            // AnimateItemRemoval removes each one once its animation ends, or at
                            // once if it has no visible container.
                            e.OldItems
                                .Cast<NotificationViewModel>()
                                .ForEach(item => AnimateItemRemoval(item));

                            break;

                        case NotifyCollectionChangedAction.Add:
                            {
                                int shift = 0;
                                e.NewItems
                                    .Cast<NotificationViewModel>()
                                    .ForEach(newItem =>
                                    {
                                        _tracer.TraceDebug($"Add {newItem} to advices collection");
                                        // Each inserted item's source index is shifted by how many
                                        // were already inserted, and conversion runs after each
                                        // insertion so it sees the updated shadow collection.
                                        _shadowCollection.Insert(ConvertToShadowCollectionIndex(e.NewStartingIndex + shift++), newItem);
                                    });

                                break;
                            }

                        case NotifyCollectionChangedAction.Replace:
                            {
                                int shift = 0;
                                e.NewItems.Cast<NotificationViewModel>()
                                    .Zip(e.OldItems.Cast<NotificationViewModel>())
                                    .ForEach(item =>
                                    {
                                        var newItem = item.First;
                                        var oldItem = item.Second;
                                        _tracer.TraceDebug($"Replace {oldItem} with {newItem} in advices collection");

                                        var targetReplaceIndex = ConvertToShadowCollectionIndex(e.OldStartingIndex + shift++);
                                        var index = _shadowCollection.IndexOf(n => n == oldItem);
                                        Guard.Assert(index >= 0, $"{oldItem} was not found in {nameof(_shadowCollection)}");

                                        // A replacement is not animated; the new item takes the
                                        // old item's shadow slot, which also cancels the old
                                        // item's pending removal below.
                                        _shadowCollection[index] = item.First;

                                        _itemsMarkedForRemoval.Remove(oldItem);
                                    });
                                break;
                            }
                        case NotifyCollectionChangedAction.Reset:
                            {
                                _tracer.TraceDebug("Reset advices collection");
                                // A snapshot is taken because AnimateItemRemoval can remove an
                                // item from the shadow collection immediately, which would break
                                // an enumeration over it; items already leaving are not restarted.
                                _shadowCollection.OfType<NotificationViewModel>().ToList().ForEach(item =>
                                {
                                    if (!_itemsMarkedForRemoval.Contains(item))
                                    {
                                        AnimateItemRemoval(item);
                                    }
                                });
                                break;
                            }

                        default:
                            Guard.Fail($"Operation {e.Action} is not supported for items collection binded to {nameof(AdviceFeed)}");
                            break;
                    }
                });
        }

        /// <summary>
        /// Maps an index in VisibleAdvices to the shadow index, skipping over entries that are
        /// still animating out; with shadow [A leaving, B, C], source index 0 maps to 1, so a new
        /// item lands after A; with shadow [B, A leaving, C], source index 1 maps to 2, so it lands
        /// after A and before C.
        /// </summary>
        private int ConvertToShadowCollectionIndex(int originalIndex)
        {
            Guard.Assert(originalIndex >= 0);

            return originalIndex + Enumerable
                .Range(0, originalIndex + 1)
                .Aggregate(0, (targetPosition, index) =>
                {
                    while (IsTransientPosition(index + targetPosition))
                    {
                        targetPosition++;
                    }
                    return targetPosition;
                });
        }

        /// <summary>
        /// Inverse direction: subtracts the transient entries at or before currentIndex, giving the
        /// tile's visible position; the result is negative for a transient entry at the head, such
        /// as index 0 when that entry is leaving.
        /// </summary>
        private int ConvertToTargetIndex(int currentIndex)
        {
            Guard.Assert(currentIndex >= 0, $"Incorrect element index: {currentIndex}");

            int emptyPositions = Enumerable.Range(0, currentIndex + 1).Aggregate(0, (emptyPositions, position) =>
            {
                int emptyPositionsCount = IsTransientPosition(position) ? ++emptyPositions : emptyPositions;
                return emptyPositionsCount;
            });

            return currentIndex - emptyPositions;
        }

        /// <summary>
        /// Picks the removal style from the tile's attached flags: ignored or acted-on advices show
        /// that state and collapse after a delay, and others are marked recalled and collapse at
        /// once. When no container or AdviceItem is found, the item is removed from the shadow
        /// collection immediately.
        /// </summary>
        private void AnimateItemRemoval(NotificationViewModel item)
        {
            _tracer.TraceDebug($"Remove {item} from advices collection");
            var handled = false;
            ItemContainerGenerator
                .ContainerFromItem(item)
                .As<AdviceFeedListBoxItem>()
                .Do(currentContainer =>
                {
                    Option
                        .FromReference(currentContainer.FindVisualChild<AdviceItem>())
                        .Do(adviceItem =>
                        {
                            if (GetIsIgnoredActionRequested(adviceItem))
                            {
                                adviceItem.MarkAdviceAsIgnored();
                                AnimateItemRemoval(currentContainer, item, useStartDelay: true);
                            }
                            else if (GetIsActionRequested(adviceItem))
                            {
                                adviceItem.MarkAdviceAsCompleted();
                                AnimateItemRemoval(currentContainer, item, useStartDelay: true);
                            }
                            else
                            {
                                adviceItem.MarkAdviceAsRecalled();
                                AnimateItemRemoval(currentContainer, item, useStartDelay: false);
                            }
                            handled = true;
                        });
                });

            if (!handled)
            {
                _shadowCollection.Remove(item);
            }
        }

        /// <summary>
        /// Marks the item as leaving, recolours the tiles after it as if it were already gone, and
        /// starts the collapse; the completion callback removes it from both the shadow collection
        /// and the removal set.
        /// </summary>
        private void AnimateItemRemoval(AdviceFeedListBoxItem container, NotificationViewModel removedItem, bool useStartDelay)
        {
            Guard.ArgumentIsNotNull(container);
            Guard.ArgumentIsNotNull(removedItem);

            _itemsMarkedForRemoval.Add(removedItem);

            var removalIndex = _shadowCollection.IndexOf(item => item == removedItem);
            Guard.Assert(removalIndex >= 0, $"{removedItem} is not present in {nameof(_shadowCollection)}");

            // The item is already marked, so its own slot counts as empty: removing A from [A, B,
            // C] gives 0 - (0 - 1) = 1 empty position, and B and C are recoloured from positions 0
            // and 1.
            ReadjustNextAdvicesBackground(removalIndex, removalIndex - ConvertToTargetIndex(removalIndex));

            var shift = useStartDelay ? TimeBeforeAdviceStartsCollapsing : TimeSpan.Zero;
            // The only tile collapses vertically so the strip closes; otherwise it narrows
            // horizontally, with the pusher flag set unless the tile is the last entry.
            if (_shadowCollection.Count() == 1)
            {
                container.StartVerticalCollapseAnimation(AdviceCollapsingDuration.TimeSpan, shift, () =>
                {
                    _shadowCollection.Remove(removedItem);
                    _itemsMarkedForRemoval.Remove(removedItem);
                });
            }
            else
            {
                container.StartHorizontalCollapseAnimation(AdviceCollapsingDuration.TimeSpan, shift, () =>
                {
                    _shadowCollection.Remove(removedItem);
                    _itemsMarkedForRemoval.Remove(removedItem);
                }, hasPusher: removalIndex != _shadowCollection.Count() - 1);
            }
        }

        /// <summary>
        /// An index is transient when it holds a notification that is animating out; indexes out of
        /// range and the show-all tile are never transient.
        /// </summary>
        private bool IsTransientPosition(int index)
        {
            var item = (index >= 0 && index < _shadowCollection.Count() ? _shadowCollection[index] : null);

            return item.As<NotificationViewModel>().LiftToNullable(item => item != null && _itemsMarkedForRemoval.Contains(item)).GetValueOrDefault();
        }

        /// <summary>
        /// Walks the notifications after startIndex, stopping at the show-all tile, counting
        /// transient entries and giving each remaining tile the colour of its visible position,
        /// startIndex's empty count included.
        /// </summary>
        private void ReadjustNextAdvicesBackground(int startIndex, int emptyPositionForStartIndex)
        {
            for (int index = startIndex + 1; index < _shadowCollection.Count && _shadowCollection[index] is NotificationViewModel; ++index)
            {
                if (IsTransientPosition(index))
                {
                    emptyPositionForStartIndex++;
                }
                else
                {
                    ItemContainerGenerator.ContainerFromIndex(index)
                        .As<AdviceFeedListBoxItem>()
                        .Do(container => container.ContainerColor = GetColorFromIndex(index - emptyPositionForStartIndex));
                }
            }
        }

        /// <summary>
        /// Collapses the whole control when it has no items.
        /// </summary>
        private void UpdateControlVisibility()
        {
            Visibility = Items.AnyNonGeneric() ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Cycles through the defined colours, excluding NotDefined, and casts the remainder
        /// straight to the enum, so the cycle uses the values numbered from 0 upward; with four
        /// colours, position 5 maps to value 1.
        /// </summary>
        private static ContainerColor GetColorFromIndex(int index)
        {
            var colorsCount = Enum.GetValues<ContainerColor>().Where(color => color != ContainerColor.NotDefined).Count();
            var colorIndex = index % colorsCount;
            return (ContainerColor)colorIndex;
        }

        /// <summary>
        /// The wheel never scrolls the tile strip: the preview event is marked handled and the same
        /// delta is raised again as a bubbling MouseWheel event from this control, so enclosing
        /// containers can react.
        /// </summary>
        private void OnMouseWheelStaticPosition(object sender, MouseWheelEventArgs args)
        {
            args.Handled = true;
            RaiseEvent(
                new MouseWheelEventArgs(args.MouseDevice, args.Timestamp, args.Delta)
                {
                    RoutedEvent = MouseWheelEvent,
                    Source = sender
                });
        }

        /// <summary>
        /// Runs once after a click made through a temporarily non-focusable button: unhooks itself
        /// and clears the Focusable value that was set on press.
        /// </summary>
        private static void OnClickToDisableBrokenFocusVisualAfterButtonClicking(object sender, RoutedEventArgs args)
        {
            sender.As<ButtonBase>().Do(button =>
            {
                button.Click -= OnClickToDisableBrokenFocusVisualAfterButtonClicking;
                button.ClearValue(FocusableProperty);
            });
        }

        /// <summary>
        /// View model for the trailing tile; AdviceFeed creates it and updates its count and its
        /// only-tile flag through the internal setters.
        /// </summary>
        public sealed class ShowAllAdvicesTile : BaseViewModel
        {
            public ShowAllAdvicesTile(int countOfNotVisibleAdvices)
            {
                CountOfHiddentAdvices = countOfNotVisibleAdvices;
            }

            public int CountOfHiddentAdvices { get => _countOfHiddenAdvices; internal set => SetProperty(ref _countOfHiddenAdvices, value); }

            public bool IsLonelyTile { get => _isLonelyTile; internal set => SetProperty(ref _isLonelyTile, value); }

            int _countOfHiddenAdvices;
            bool _isLonelyTile;
        }

        public const string PART_ScrollViewer = nameof(PART_ScrollViewer);
        public const string PART_LineRightButton = nameof(PART_LineRightButton);
        public const string PART_LineLeftButton = nameof(PART_LineLeftButton);
        /// <summary>
        /// Delay before ignored or completed tiles start collapsing, also used when a leaving tile
        /// switches to a horizontal collapse.
        /// </summary>
        public static readonly TimeSpan TimeBeforeAdviceStartsCollapsing = TimeSpan.FromMilliseconds(1500);
        public static readonly Duration AdviceCollapsingDuration = TimeSpan.FromMilliseconds(1500);
        public static readonly Duration AdviceAppearingDuration = TimeSpan.FromMilliseconds(1000);
        public static readonly Duration AdviceWidthAnimationDuration = TimeSpan.FromMilliseconds(750);
        /// <summary>
        /// Horizontal margin assumed on each side of a tile when computing minimum space and target
        /// width.
        /// </summary>
        public static int ListBoxItemHorizontalMargin = 8;

        private const string ShowAllAdvicesBackgroundResourceKey = @"ShowAllAdvicesTileBackground";
        private const int AdviceShiftCount = 2;

        private int _originalTileCount;
        private ScrollArea? _scrollViewer;
        private Lazy<Panel>? _itemsPanelProvider;
        private Button? _scrollRightButton;
        private Button? _scrollLeftButton;

        private readonly IDeferredAction _sizeChangedHandler;
        /// <summary>
        /// Backing list for ItemsSource: the current advices, tiles still animating out, and the
        /// show-all tile while one exists.
        /// </summary>
        private readonly ObservableCollection<BaseViewModel> _shadowCollection = new ObservableCollection<BaseViewModel>();
        /// <summary>
        /// Notifications whose collapse animation is running; they stay in the shadow collection
        /// until the animation completes and are excluded from active counts and width
        /// calculations.
        /// </summary>
        private readonly HashSet<NotificationViewModel> _itemsMarkedForRemoval = new HashSet<NotificationViewModel>();

        /// <summary>
        /// Space one tile needs at minimum, margins included; computed once when the type is
        /// initialised from the margin value at that time.
        /// </summary>
        private static readonly double _itemContainerMinSpace = AdviceItem.ItemMinWidth + (ListBoxItemHorizontalMargin * 2);

        private static readonly ComponentTracer _tracer = ComponentTracer.Get(nameof(AdviceFeed));
    }
}
