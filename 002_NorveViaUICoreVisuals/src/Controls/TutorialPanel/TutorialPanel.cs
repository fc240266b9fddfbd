/*
 * Shows a sequence of UIElement pages one at a time, with next, back, skip and done actions,
 * routed animation events on page changes and a stage value derived from the shown page. Pages
 * come from XAML children, or are generated from ItemsList and ItemTemplate at load, and a
 * snapshot of the full set is kept so HiddenSlideIndexes can be reapplied later. Navigation flows
 * one way: the commands write SelectedPageIndex, whose callback clamps it and sets SelectedPage,
 * whose callback swaps content between the old and new presenters, raises the matching animation
 * event and recomputes CurrentStage. Content chosen before the template is applied waits in fields
 * and is handed to the template parts in OnApplyTemplate.
 */
using NorveVia.UI.Framework.UiKit.Icons;

namespace NorveVia.UI.Core.Visuals.Controls.TutorialPanel
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Markup;
    using NorveVia.UI.Framework.Extensions.Enumerables;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Framework.UiKit.Extensions;

    /// <summary>
    /// Child elements written inside the control in XAML are added to Pages, which the constructor
    /// fills with a fresh collection so there is one to add into.
    /// </summary>
    [ContentProperty("Pages")]
    public class TutorialPanel : Control
    {
        /// <summary>
        /// Page content that arrived before the template parts existed; OnApplyTemplate moves it
        /// into the presenters and clears these fields.
        /// </summary>
        private UIElement _oldContent;
        private UIElement _newContent;

        /// <summary>
        /// Attached rather than owned: set to true on a Button in the template or in a page, it
        /// makes that button's clicks run the nearest enclosing panel's SkipCommand; on anything
        /// other than a Button it has no effect.
        /// </summary>
        public static readonly DependencyProperty SkipButtonProperty = DependencyProperty.RegisterAttached(
            "SkipButton", typeof(bool), typeof(TutorialPanel), new PropertyMetadata(false, OnSkipButtonChanged));

        public static readonly DependencyProperty SkipCommandProperty = DependencyProperty.Register(
            "SkipCommand", typeof(ICommand), typeof(TutorialPanel));
        
        public static readonly DependencyProperty SkipButtonContentProperty = DependencyProperty.Register(
            "SkipButtonContent", typeof(object), typeof(TutorialPanel));

        public static readonly DependencyProperty BackButtonVisibilityProperty = DependencyProperty.Register(
            "BackButtonVisibility", typeof(Visibility), typeof(TutorialPanel));

        public static readonly DependencyProperty SkipButtonVisibilityProperty = DependencyProperty.Register(
            "SkipButtonVisibility", typeof(Visibility), typeof(TutorialPanel));

        public static readonly DependencyProperty NextButtonVisibilityProperty = DependencyProperty.Register(
            "NextButtonVisibility", typeof(Visibility), typeof(TutorialPanel));

        public static readonly DependencyProperty IsDoneButtonVisibleProperty = DependencyProperty.Register(
            "IsDoneButtonVisible", typeof(bool), typeof(TutorialPanel), new PropertyMetadata(false));

        public static readonly DependencyProperty NextButtonContentProperty = DependencyProperty.Register(
            "NextButtonContent", typeof(object), typeof(TutorialPanel));

        public static readonly DependencyProperty BackButtonContentProperty = DependencyProperty.Register(
            "BackButtonContent", typeof(object), typeof(TutorialPanel));

        public static readonly DependencyProperty DoneButtonContentProperty = DependencyProperty.Register(
            "DoneButtonContent", typeof(object), typeof(TutorialPanel));

        public static readonly DependencyProperty DoneCommandProperty = DependencyProperty.Register(
            "DoneCommand", typeof(ICommand), typeof(TutorialPanel));

        public static readonly DependencyProperty SkipButtonStyleProperty = DependencyProperty.Register(
            "SkipButtonStyle", typeof(object), typeof(TutorialPanel));

        public static readonly DependencyProperty NextButtonStyleProperty = DependencyProperty.Register(
            "NextButtonStyle", typeof(object), typeof(TutorialPanel));

        public static readonly DependencyProperty BackButtonStyleProperty = DependencyProperty.Register(
            "BackButtonStyle", typeof(object), typeof(TutorialPanel));

        public static readonly DependencyProperty DoneButtonStyleProperty = DependencyProperty.Register(
            "DoneButtonStyle", typeof(object), typeof(TutorialPanel));

        public static readonly DependencyProperty SkipButtonIconProperty = DependencyProperty.Register(
            "SkipButtonIcon", typeof(UIKitIcon_16), typeof(TutorialPanel),
            new PropertyMetadata(UIKitIcon_16.UIKitUnset));

        public static readonly DependencyProperty NextButtonIconProperty = DependencyProperty.Register(
            "NextButtonIcon", typeof(UIKitIcon_16), typeof(TutorialPanel),
            new PropertyMetadata(UIKitIcon_16.UIKitUnset));

        public static readonly DependencyProperty BackButtonIconProperty = DependencyProperty.Register(
            "BackButtonIcon", typeof(UIKitIcon_16), typeof(TutorialPanel),
            new PropertyMetadata(UIKitIcon_16.UIKitUnset));

        /// <summary>
        /// While false, the default, LaunchAnimation drops every enter, forward and back event, so
        /// content still swaps but no animation event is raised.
        /// </summary>
        public static readonly DependencyProperty AnimationEnabledProperty = DependencyProperty.Register(
            "AnimationEnabled", typeof(bool), typeof(TutorialPanel), new PropertyMetadata(false));

        public static readonly DependencyProperty BackButtonMarginProperty = DependencyProperty.Register(
            "BackButtonMargin", typeof(Thickness), typeof(TutorialPanel));

        public static readonly DependencyProperty NextButtonMarginProperty = DependencyProperty.Register(
            "NextButtonMargin", typeof(Thickness), typeof(TutorialPanel));

        public static readonly DependencyProperty ButtonsGroupMarginProperty = DependencyProperty.Register(
            "ButtonsGroupMargin", typeof(Thickness), typeof(TutorialPanel));

        /// <summary>
        /// Indexes into the full page set that are removed from Pages. The change callback runs
        /// only when a different list is assigned, not when items are added to the same list.
        /// </summary>
        public static readonly DependencyProperty HiddenSlideIndexesProperty = DependencyProperty.Register(
            "HiddenSlideIndexes", typeof(IList<int>), typeof(TutorialPanel),
            new PropertyMetadata(null, OnHiddenSlideIndexesChanged));

        public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.Register(
            "ItemTemplate", 
            typeof(DataTemplate), 
            typeof(TutorialPanel),
            new PropertyMetadata((PropertyChangedCallback)null)
        );
        /// <summary>
        /// Together with ItemTemplate this replaces Pages at load; see LoadDynamicItemsIfNeeded.
        /// </summary>
        public static readonly DependencyProperty ItemsListProperty = DependencyProperty.Register(
            "ItemsList", 
            typeof(IEnumerable), 
            typeof(TutorialPanel),
            new PropertyMetadata((PropertyChangedCallback)null)
        );

        public static readonly DependencyProperty PagesProperty = DependencyProperty.Register(
            "Pages", typeof(ObservableCollection<UIElement>), typeof(TutorialPanel),
            new PropertyMetadata((object)null));

        /// <summary>
        /// Property for set selected slide.
        /// </summary>
        public static readonly DependencyProperty SelectedPageIndexProperty = DependencyProperty.Register(
            "SelectedPageIndex", typeof(int), typeof(TutorialPanel), 
            new PropertyMetadata(0, OnSelectedPageIndexChanged));

        /// <summary>
        /// Setting this directly still swaps content and recomputes CurrentStage, but leaves
        /// SelectedPageIndex and the navigation command states as they were; only SelectPageByIndex
        /// updates those.
        /// </summary>
        public static readonly DependencyProperty SelectedPageProperty = DependencyProperty.Register(
            "SelectedPage", typeof(UIElement), typeof(TutorialPanel), 
            new PropertyMetadata(null, OnSelectedPageChanged));

        /// <summary>
        /// All four routed events bubble, so an element above the panel can react to them; the
        /// three animation events are raised only when AnimationEnabled is true.
        /// </summary>
        public static readonly RoutedEvent EnterAnimationLaunchedEvent = EventManager.RegisterRoutedEvent(
            "EnterAnimationLaunched", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TutorialPanel));
        public static readonly RoutedEvent ForwardAnimationLaunchedEvent = EventManager.RegisterRoutedEvent(
            "ForwardAnimationLaunched", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TutorialPanel));
        public static readonly RoutedEvent BackAnimationLaunchedEvent = EventManager.RegisterRoutedEvent(
            "BackAnimationLaunched", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TutorialPanel));

        public static readonly RoutedEvent SelectedPageChangedEvent = EventManager.RegisterRoutedEvent(
            "SelectedPageChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TutorialPanel));

        /// <summary>
        /// Recomputed by UpdateCurrentStage each time SelectedPage changes, including to null.
        /// </summary>
        public static readonly DependencyProperty CurrentStageProperty = DependencyProperty.Register(
            "CurrentStage", typeof(object), typeof(TutorialPanel),
            new PropertyMetadata((PropertyChangedCallback)null)
        );

        public static readonly DependencyProperty SlideTypeToStageConverterProperty = DependencyProperty.Register(
            "SlideTypeToStageConverter", typeof(IValueConverter), typeof(TutorialPanel),
            new PropertyMetadata((PropertyChangedCallback)null)
        );

        public static readonly DependencyProperty SlideTypeToStageConverterParameterProperty = DependencyProperty.Register(
            "SlideTypeToStageConverterParameter", typeof(object), typeof(TutorialPanel),
            new PropertyMetadata((PropertyChangedCallback)null)
        );

        public static readonly DependencyProperty CustomMainActionsContentProperty = DependencyProperty.Register(
            "CustomMainActionsContent", typeof(object), typeof(TutorialPanel), new PropertyMetadata((object)null));

        /// <summary>
        /// Full page set captured in OnLoaded before hidden pages are removed;
        /// InvalidateHiddenPages rebuilds Pages from it. It starts empty, so a call before load
        /// sees a count of zero and does nothing.
        /// </summary>
        private ObservableCollection<UIElement> _pages = new ObservableCollection<UIElement>();
        private DelegateCommand _goNextCommand;
        private DelegateCommand _goPrevCommand;
        /// <summary>
        /// Backing state for the commands' CanExecute; written only by SelectPageByIndex, which
        /// then raises CanExecuteChanged.
        /// </summary>
        private bool _enableNextNavigation;
        private bool _enablePrevNavigation;
        /// <summary>
        /// Template parts, null until OnApplyTemplate finds them; while null, SetNewContent keeps
        /// content in _oldContent and _newContent instead.
        /// </summary>
        private ContentPresenter _oldContentPresenter;
        private ContentPresenter _newContentPresenter;
        /// <summary>
        /// Page indicator part; only its Visibility is used, so any FrameworkElement fits.
        /// </summary>
        private FrameworkElement _pagesList;

        static TutorialPanel()
        {
            // Makes the control pick up the default style keyed by its own type, which is where
            // the PART_ elements are expected to come from.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TutorialPanel), new FrameworkPropertyMetadata(typeof(TutorialPanel)));
        }

        public TutorialPanel()
        {
            // A local value per instance, so panels never share one default collection and XAML
            // children have somewhere to go.
            Pages = new ObservableCollection<UIElement>();
            // Page setup waits for OnLoaded so it reads Pages, ItemsList and HiddenSlideIndexes
            // after XAML has assigned them rather than the constructor's defaults.
            this.WhenLoaded(OnLoaded);

            // Both commands start disabled because the flags default to false; they become usable
            // after the first SelectPageByIndex.
            _goNextCommand = new DelegateCommand(GoNextPage, () => _enableNextNavigation);
            _goPrevCommand = new DelegateCommand(GoPrevPage, () => _enablePrevNavigation);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // A page selected before the template existed is handed over here, so it is still
            // shown once the presenter appears.
            _oldContentPresenter = GetTemplateChild("PART_OldContentPresenter") as ContentPresenter;
            if (_oldContentPresenter != null)
            {
                _oldContentPresenter.Content = _oldContent;
                _oldContent = null;
            }

            _newContentPresenter = GetTemplateChild("PART_NewContentPresenter") as ContentPresenter;
            if (_newContentPresenter != null)
            {
                _newContentPresenter.Content = _newContent;
                _newContent = null;
            }

            _pagesList = GetTemplateChild("PART_PagesList") as FrameworkElement;
        }

        #region SkipButton

        public static bool GetSkipButton(DependencyObject obj)
        {
            return (bool)obj.GetValue(SkipButtonProperty);
        }

        public static void SetSkipButton(DependencyObject obj, bool value)
        {
            obj.SetValue(SkipButtonProperty, value);
        }

        private static void OnSkipButtonChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Targets that are not a Button are ignored.
            var button = d as Button;
            if (button != null)
            {
                if ((bool)e.NewValue)
                {
                    // IsCancel lets the Escape key click the button, so Escape also skips.
                    button.Click += OnSkipButtonClick;
                    button.IsCancel = true;
                }
                else
                {
                    // The callback runs only on an actual change, so the handler is added once per
                    // false-to-true switch and removed on the way back, never stacking.
                    button.Click -= OnSkipButtonClick;
                    button.IsCancel = false;
                }
            }
        }

        private static void OnSkipButtonClick(object sender, RoutedEventArgs e)
        {
            var button = sender as DependencyObject;
            if (button == null) return;

            // The button may sit in the template or inside a page, so the panel is found by
            // walking up from the button; a button outside any panel does nothing.
            var panel = button.FindVisualParent<TutorialPanel>();
            if (panel != null) 
            {
                // Runs SkipCommand with a null parameter and without consulting CanExecute; an
                // unset command is ignored.
                panel.SkipCommand?.Execute(null);
            }
        }

        public ICommand SkipCommand { 
            get { return (ICommand)GetValue(SkipCommandProperty); } 
            set { SetValue(SkipCommandProperty, value); } 
        }

        public object SkipButtonContent
        {
            get { return GetValue(SkipButtonContentProperty); }
            set { SetValue(SkipButtonContentProperty, value); }
        }

        public Visibility BackButtonVisibility
        {
            get { return (Visibility)GetValue(BackButtonVisibilityProperty); }
            set { SetValue(BackButtonVisibilityProperty, value); }
        }

        public Visibility SkipButtonVisibility
        {
            get { return (Visibility)GetValue(SkipButtonVisibilityProperty); }
            set { SetValue(SkipButtonVisibilityProperty, value); }
        }

        public Visibility NextButtonVisibility
        {
            get { return (Visibility)GetValue(NextButtonVisibilityProperty); }
            set { SetValue(NextButtonVisibilityProperty, value); }
        }

        public bool IsDoneButtonVisible
        {
            get { return (bool)GetValue(IsDoneButtonVisibleProperty); }
            set { SetValue(IsDoneButtonVisibleProperty, value); }
        }

        #endregion // SkipButton

        #region NextButton

        public object NextButtonContent
        {
            get { return GetValue(NextButtonContentProperty); }
            set { SetValue(NextButtonContentProperty, value); }
        }

        #endregion // NextButton

        #region BackButton

        public object BackButtonContent
        {
            get { return GetValue(BackButtonContentProperty); }
            set { SetValue(BackButtonContentProperty, value); }
        }

        #endregion // BackButton

        #region DoneButton

        public object DoneButtonContent
        {
            get { return GetValue(DoneButtonContentProperty); }
            set { SetValue(DoneButtonContentProperty, value); }
        }

        public ICommand DoneCommand {
            get { return (ICommand)GetValue(DoneCommandProperty); } 
            set { SetValue(DoneCommandProperty, value); } 
        }

        #endregion // DoneButton

        #region Styles

        public object SkipButtonStyle
        {
            get { return GetValue(SkipButtonStyleProperty); }
            set { SetValue(SkipButtonStyleProperty, value); }
        }

        public object NextButtonStyle
        {
            get { return GetValue(NextButtonStyleProperty); }
            set { SetValue(NextButtonStyleProperty, value); }
        }

        public object BackButtonStyle
        {
            get { return GetValue(BackButtonStyleProperty); }
            set { SetValue(BackButtonStyleProperty, value); }
        }

        public object DoneButtonStyle
        {
            get { return GetValue(DoneButtonStyleProperty); }
            set { SetValue(DoneButtonStyleProperty, value); }
        }

        public UIKitIcon_16 SkipButtonIcon
        {
            get => (UIKitIcon_16)GetValue(SkipButtonIconProperty);
            set => SetValue(SkipButtonIconProperty, value);
        }

        public UIKitIcon_16 NextButtonIcon
        {
            get => (UIKitIcon_16)GetValue(NextButtonIconProperty);
            set => SetValue(NextButtonIconProperty, value);
        }

        public UIKitIcon_16 BackButtonIcon
        {
            get => (UIKitIcon_16)GetValue(BackButtonIconProperty);
            set => SetValue(BackButtonIconProperty, value);
        }

        public bool AnimationEnabled
        {
            get { return (bool)GetValue(AnimationEnabledProperty); }
            set { SetValue(AnimationEnabledProperty, value); }
        }

        #endregion // Styles

        #region ButtonMargins

        public Thickness BackButtonMargin
        {
            get { return (Thickness)GetValue(BackButtonMarginProperty); }
            set { SetValue(BackButtonMarginProperty, value); }
        }

        public Thickness NextButtonMargin
        {
            get { return (Thickness)GetValue(NextButtonMarginProperty); }
            set { SetValue(NextButtonMarginProperty, value); }
        }

        public Thickness ButtonsGroupMargin
        {
            get { return (Thickness)GetValue(ButtonsGroupMarginProperty); }
            set { SetValue(ButtonsGroupMarginProperty, value); }
        }

        #endregion // ButtonMargins

        #region HiddenSlideIndexes

        public IList<int> HiddenSlideIndexes
        {
            get { return (IList<int>)GetValue(HiddenSlideIndexesProperty); }
            set { SetValue(HiddenSlideIndexesProperty, value); }
        }

        private static void OnHiddenSlideIndexesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Reapplies the hidden indexes against the full snapshot; InvalidateHiddenPages
            // decides whether anything happens.
            var panel = (TutorialPanel)d;
            panel.InvalidateHiddenPages();
        }

        #endregion // HiddenSlideIndexes

        #region ItemTemplate

        public DataTemplate ItemTemplate
        {
            get
            {
                return (DataTemplate)GetValue(ItemTemplateProperty);
            }
            set
            {
                SetValue(ItemTemplateProperty, value);
            }
        }

        #endregion // ItemTemplate

        #region ItemsList

        public IEnumerable ItemsList
        {
            get
            {
                return (IEnumerable)GetValue(ItemsListProperty);
            }
            set
            {
                SetValue(ItemsListProperty, value);
            }
        }

        #endregion // ItemsList

        #region Pages

        public ObservableCollection<UIElement> Pages
        {
            get
            {
                return (ObservableCollection<UIElement>) GetValue(PagesProperty);
            }
            set
            {
                SetValue(PagesProperty, value);
            }
        }

        #endregion // Pages

        #region SelectedPageIndex

        /// <summary>
        /// Gets or sets the selected slide index.
        /// </summary>
        /// <value>The selected slide index.</value>
        public int SelectedPageIndex
        {
            get { return (int)GetValue(SelectedPageIndexProperty); }
            set { SetValue(SelectedPageIndexProperty, value); }
        }

        private static void OnSelectedPageIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var panel = d as TutorialPanel;
            // Before any page exists the index is only stored; OnLoaded applies it later through
            // SelectPageByIndex.
            if (panel == null || panel.Pages.Count <= 0) return;

            // The value is not coerced here, so the property can hold an index beyond the last
            // page while SelectPageByIndex shows the last one.
            var newIndex = (int)e.NewValue;
            panel.SelectPageByIndex(newIndex);
        }

        #endregion // SelectedPageIndex

        #region SelectedPage

        public UIElement SelectedPage
        {
            get { return (UIElement)GetValue(SelectedPageProperty); }
            set { SetValue(SelectedPageProperty, value); }
        }

        private static void OnSelectedPageChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var panel = d as TutorialPanel;
            if (panel == null) return;

            var newContent = e.NewValue as UIElement;
            var oldContent = e.OldValue as UIElement;

            // Content swap comes first and the stage second, so CurrentStage describes the page
            // now in the new presenter.
            panel.SetNewContent(newContent, oldContent);
            
            panel.UpdateCurrentStage();
        }

        #endregion // SelectedPage

        #region RoutedEvents

        public event RoutedEventHandler EnterAnimationLaunched
        {
            add { AddHandler(EnterAnimationLaunchedEvent, value); }
            remove { RemoveHandler(EnterAnimationLaunchedEvent, value); }
        }

        public event RoutedEventHandler ForwardAnimationLaunched
        {
            add { AddHandler(ForwardAnimationLaunchedEvent, value); }
            remove { RemoveHandler(ForwardAnimationLaunchedEvent, value); }
        }

        public event RoutedEventHandler BackAnimationLaunched
        {
            add { AddHandler(BackAnimationLaunchedEvent, value); }
            remove { RemoveHandler(BackAnimationLaunchedEvent, value); }
        }

        public event RoutedEventHandler SelectedPageChanged
        {
            add { AddHandler(SelectedPageChangedEvent, value); }
            remove { RemoveHandler(SelectedPageChangedEvent, value); }
        }

        #endregion // RoutedEvents

        #region CurrentStage

        public object CurrentStage
        {
            get { return GetValue(CurrentStageProperty); }
            set { SetValue(CurrentStageProperty, value); }
        }

        public IValueConverter SlideTypeToStageConverter
        {
            get { return (IValueConverter)GetValue(SlideTypeToStageConverterProperty); }
            set { SetValue(SlideTypeToStageConverterProperty, value); }
        }

        public object SlideTypeToStageConverterParameter
        {
            get { return GetValue(SlideTypeToStageConverterParameterProperty); }
            set { SetValue(SlideTypeToStageConverterParameterProperty, value); }
        }

        #endregion // CurrentStage

        #region CustomMainActions

        public object CustomMainActionsContent
        {
            get { return GetValue(CustomMainActionsContentProperty); }
            set { SetValue(CustomMainActionsContentProperty, value); }
        }

        #endregion // CustomMainActions

        #region Commands
        /// <summary>
        /// Meant for Next and Back buttons; the underlying DelegateCommand instances stay the same
        /// for the control's lifetime.
        /// </summary>
        public ICommand GoNextCommand { get => _goNextCommand; }

        public ICommand GoPrevCommand { get => _goPrevCommand; }

        #endregion // Commands

        private void OnLoaded()
        {
            // Generated pages must replace Pages before the snapshot, otherwise _pages would hold
            // the XAML pages and InvalidateHiddenPages would restore those.
            LoadDynamicItemsIfNeeded();

            // The copy keeps every page, including the ones DeleteHiddenPages is about to remove
            // from Pages itself.
            _pages = new ObservableCollection<UIElement>(Pages);
            if (HiddenSlideIndexes != null && Pages.Count > 0)
            {
                DeleteHiddenPages();
            }
            // A page chosen before load, for example by setting SelectedPage directly, is kept;
            // otherwise the stored SelectedPageIndex picks one.
            if (SelectedPage == null)
            {
                SelectPageByIndex(SelectedPageIndex);
            }
            // Called again because LoadDynamicItemsIfNeeded returns early when nothing is
            // generated, and removing hidden pages may have changed the count.
            SetPagesListVisibility();
        }

        private void LoadDynamicItemsIfNeeded()
        {
            // No items, no template or an empty sequence leaves the existing Pages untouched.
            if (ItemsList == null || ItemTemplate == null || !ItemsList.AnyNonGeneric())
            {
                return;
            }

            var newPages = new ObservableCollection<UIElement>();
            foreach (var item in ItemsList)
            {
                // Each item becomes the Content of a ContentPresenter using ItemTemplate, so the
                // template's bindings resolve against the item.
                newPages.Add(new ContentPresenter { ContentTemplate = ItemTemplate, Content = item });
            }
            // Assigning a new collection discards any pages declared in XAML.
            Pages = newPages;
            SetPagesListVisibility();
        }

        private void DeleteHiddenPages()
        {
            // Sorts a copy, so the order of the caller's list is left alone.
            var indexes = new List<int>(HiddenSlideIndexes);
            indexes.Sort();
            // Removing from the highest index down keeps lower indexes valid: with pages A, B, C,
            // D and hidden {1, 3}, D goes first, then B, leaving A and C. In ascending order,
            // removing B first would shift D to index 2 and RemoveAt(3) would fail.
            indexes.Reverse();
            
            // Only the largest index is checked against the count: with four pages, a list
            // containing 4 removes nothing at all, not even its smaller indexes.
            if (indexes.Count == 0 || Pages.Count <= indexes.First())
            {
                return;
            }

            foreach (var hiddenIndex in indexes)
            {
                Pages.RemoveAt(hiddenIndex);
            }
        }

        private void SetPagesListVisibility()
        {
            if (_pagesList != null)
            {
                // Hidden rather than Collapsed, so the indicator keeps its layout space when there
                // are zero or one pages.
                _pagesList.Visibility = Pages.Count <= 1 ? Visibility.Hidden : Visibility.Visible;
            }
        }

        #region Navigation

        private void GoNextPage()
        {
            // Position comes from SelectedPage, not SelectedPageIndex, since the index property
            // may hold a value beyond the last page; if the shown page is not in Pages nothing
            // happens.
            if (Pages == null || !Pages.Contains(SelectedPage)) return;
            // Writing the index starts the chain OnSelectedPageIndexChanged, SelectPageByIndex,
            // OnSelectedPageChanged.
            SelectedPageIndex = Pages.IndexOf(SelectedPage) + 1;
        }

        private void GoPrevPage()
        {
            if (Pages == null || !Pages.Contains(SelectedPage)) return;
            SelectedPageIndex = Pages.IndexOf(SelectedPage) - 1;
        }

        /// <summary>
        /// Clamps above but not below: with three pages, 5 becomes 2, shows the last page and
        /// disables Next; -1 stays -1, clears SelectedPage and disables Back, while the Next flag
        /// keeps its previous value.
        /// </summary>
        private void SelectPageByIndex(int newIndex)
        {
            const int min = 0;
            // With no pages max is -1, so every index clamps to -1, SelectedPage becomes null and
            // both flags end up false.
            var max = Pages.Count - 1;
            newIndex = newIndex > max ? max : newIndex;

            if (max >= newIndex && newIndex >= min)
            {
                SelectedPage = Pages[newIndex];
                // Raised after SelectedPage is set, so handlers see the new page; it is raised
                // even when the same page is selected again, as InvalidateHiddenPages can do.
                RaiseEvent(new RoutedEventArgs(SelectedPageChangedEvent));

                // Both flags go true here and are then narrowed by the boundary checks below; a
                // single page is both first and last, so both end false.
                _enableNextNavigation = true;
                _enablePrevNavigation = true;
            }
            else
            {
                SelectedPage = null;
            }

            if (newIndex == max)
            {
                _enableNextNavigation = false;
            }
            if (newIndex <= min)
            {
                _enablePrevNavigation = false;
            }

            // These notifications make bound buttons re-query the flags just changed.
            _goNextCommand.RaiseCanExecuteChanged();
            _goPrevCommand.RaiseCanExecuteChanged();
        }

        private void SetNewContent(UIElement newContent, UIElement oldContent)
        {
            // Null to a page is the first entry and raises the enter event; a page to null raises
            // no event, but the presenters are still updated below.
            if (oldContent == null && newContent != null)
            {
                LaunchAnimation(EnterAnimationLaunchedEvent);
            }
            else if (oldContent != null && newContent != null)
            {
                // Indexes come from the current Pages; an old page no longer in it gives -1, which
                // counts as a move forward.
                var oldIndex = Pages.IndexOf(oldContent);
                var newIndex = Pages.IndexOf(newContent);
                // A rise in index raises ForwardAnimationLaunched and a drop raises
                // BackAnimationLaunched, exactly as the inline labels say; an equal index raises
                // neither.
                if (oldIndex < newIndex) // forward
                {
                    LaunchAnimation(ForwardAnimationLaunchedEvent);
                }
                if (oldIndex > newIndex) // back
                {
                    LaunchAnimation(BackAnimationLaunchedEvent);
                }
            }

            // The previous page goes to the old presenter and the current one to the new
            // presenter, so the template can show both during a transition; before the template is
            // applied the values wait in the pending fields.
            if (_oldContentPresenter == null)
            {
                _oldContent = oldContent;
            }
            else
            {
                _oldContentPresenter.Content = oldContent;
            }

            if (_newContentPresenter == null)
            {
                _newContent = newContent;
            }
            else
            {
                _newContentPresenter.Content = newContent;
            }
        }

        private void LaunchAnimation(RoutedEvent animationEvent)
        {
            if (AnimationEnabled)
            {
                // Raising the event is all this method does; the panel itself runs no animation.
                RaiseEvent(new RoutedEventArgs(animationEvent));
            }
        }

        #endregion // Navigation

        private void UpdateCurrentStage()
        {
            CurrentStage = GetCurrentStage();
        }

        private object GetCurrentStage()
        {
            // A converter receives the page element itself, a null target type and the configured
            // parameter. Without one the stage is the page's runtime type name: a page of type
            // IntroSlide yields the string IntroSlide, and a generated page yields
            // ContentPresenter.
            return SelectedPage is null
                ? null
                : SlideTypeToStageConverter != null
                    ? SlideTypeToStageConverter.Convert(SelectedPage, null, SlideTypeToStageConverterParameter, CultureInfo.CurrentUICulture)
                    : SelectedPage.GetType().Name;
        }

        private void InvalidateHiddenPages()
        {
            // skip call if UI is empty to avoid default behavior, which initializes Pages and SelectedPage
            if (HiddenSlideIndexes != null && SelectedPage != null && _pages.Count > 0)
            {
                // Pages is rebuilt from the full snapshot, so hidden indexes refer to the original
                // order; the selected index is read before deletion and reapplied, clamped, to the
                // filtered list. With pages A to E showing D at index 3 and hidden changed to {1},
                // the list becomes A, C, D, E and index 3 now shows E.
                Pages = new ObservableCollection<UIElement>(_pages);
                var index = SelectedPageIndex;
                DeleteHiddenPages();
                SelectPageByIndex(index);
            }
        }
    }
}
