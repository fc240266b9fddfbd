/*
 * Hosts the primary navigation menu. Once loaded, it resolves its Prism region by RegionName,
 * registers itself as an observer with the selection service, and listens for commands executed by
 * child elements. When such a command comes from an element flagged with the ClearHistory attached
 * property, the panel stops that execution and rewinds the region's history. It then runs the same
 * command again inside the rewind callback, with all selection cleared. A set of commands the
 * panel is currently re-running keeps those runs from being intercepted again. Assigning
 * ItemsSource navigates to its first item once the panel is loaded.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Input;
using NorveVia.Platform.UI.Shell.MainWindow.Controls.MainMenu.MenuItemSelection;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm.Commands;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Extensions;
using Prism.Regions;

namespace NorveVia.Kis.UI.MainWindow.Controls.MainMenu
{
    /// <summary>
    /// Control for selecting the section of the menu.
    /// Used to build the primary menu.
    /// </summary>
    public sealed class MenuPanel : System.Windows.Controls.Control, ISelectionMenuItemObserver
    {
        /// <summary>
        /// A newly assigned collection leads to navigation to its first item through
        /// OnItemsSourceChanged.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof (ReadOnlyObservableCollection<INavigationItem>), typeof (MenuPanel), new PropertyMetadata(ReadOnlyObservableCollection<INavigationItem>.Empty, OnItemsSourceChanged));
        public static readonly DependencyProperty FooterItemsSourceProperty = DependencyProperty.Register("FooterItemsSource", typeof (ReadOnlyObservableCollection<INavigationItem>), typeof (MenuPanel), new PropertyMetadata(ReadOnlyObservableCollection<INavigationItem>.Empty));
        /// <summary>
        /// Attached flag read from the original source of an executed command; only a true value
        /// makes the panel intercept the command for history-clearing navigation.
        /// </summary>
        public static readonly DependencyProperty ClearHistoryProperty = DependencyProperty.RegisterAttached("ClearHistory", typeof (bool), typeof (MenuPanel));
        public static readonly DependencyProperty SelectionMenuItemServiceProperty = DependencyProperty.Register("SelectionMenuItemService", typeof (ISelectionMenuItemService), typeof (MenuPanel));
        /// <summary>
        /// Commands the panel is re-running itself; when their Executed event bubbles back here
        /// they must be ignored, or they would be intercepted endlessly.
        /// </summary>
        private readonly HashSet<ICommand> _executingCommands = new HashSet<ICommand>();
        /// <summary>
        /// Assigned in Initialize; before that it is null, so the observer's
        /// RegionNavigationService also returns null.
        /// </summary>
        private IRegion _region;

        static MenuPanel()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof (MenuPanel), new FrameworkPropertyMetadata(typeof (MenuPanel)));
        }

        public MenuPanel()
        {
            Tracer = NorveVia.UI.Framework.Log.ComponentTracer.Get(CoreTraceComponents.Controls, this);
            // Initialize runs on Loaded rather than in the constructor, after RegionName and
            // SelectionMenuItemService can have been set from markup.
            this.WhenLoaded(Initialize);
        }

        public static bool GetClearHistory(DependencyObject d)
        {
            Guard.ArgumentIsNotNull(d);

            return (bool) d.GetValue(ClearHistoryProperty);
        }

        public static void SetClearHistory(DependencyObject d,
                                           bool value)
        {
            Guard.ArgumentIsNotNull(d);
            d.SetValue(ClearHistoryProperty, value);
        }

        public ReadOnlyObservableCollection<INavigationItem> ItemsSource
        {
            get => (ReadOnlyObservableCollection<INavigationItem>) GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public ReadOnlyObservableCollection<INavigationItem> FooterItemsSource
        {
            get => (ReadOnlyObservableCollection<INavigationItem>) GetValue(FooterItemsSourceProperty);
            set => SetValue(FooterItemsSourceProperty, value);
        }

        public ISelectionMenuItemService SelectionMenuItemService
        {
            get => (ISelectionMenuItemService) GetValue(SelectionMenuItemServiceProperty);
            set => SetValue(SelectionMenuItemServiceProperty, value);
        }

        public string RegionName { get; set; }

        protected override AutomationPeer OnCreateAutomationPeer()
            => new MenuPanelAutomationPeer(this);

        #region ISelectionMenuItemObserver Members
        ICollection<INavigationItem> ISelectionMenuItemObserver.Items => ItemsSource;
        ICollection<INavigationItem> ISelectionMenuItemObserver.FooterItems => FooterItemsSource;
        IRegionNavigationService ISelectionMenuItemObserver.RegionNavigationService => _region?.NavigationService;
        void ISelectionMenuItemObserver.ResetSelection()
            => ResetSelection();

        /// <summary>
        /// Selecting an item that is already selected does nothing; otherwise both lists are
        /// cleared first, so the new item is the only one this method leaves selected.
        /// </summary>
        void ISelectionMenuItemObserver.SelectItem(INavigationItem menuItem)
        {
            if (!menuItem.IsSelected)
            {
                ResetSelection();
                menuItem.IsSelected = true;
            }
        }
        #endregion

        private void Initialize()
        {
            var regionManager = this.FindRegionManager();

            // EnsureIsNotNull rejects the case where no region manager was found.
            _region = (regionManager?.Regions[RegionName]).EnsureIsNotNull();
            SelectionMenuItemService.Register(this);

            // The handler is attached only after _region is resolved, because intercepted commands
            // navigate through it.
            AddHandler(CommandManager.ExecutedEvent, new ExecutedRoutedEventHandler(OnChildElementCommandExecuted));
        }

        private void OnChildElementCommandExecuted(object sender,
                                                   ExecutedRoutedEventArgs args)
        {
            // Executions started by the panel's own re-run pass through untouched.
            if (IsNowExecuting(args.Command))
            {
                return;
            }

            var element = args.OriginalSource as DependencyObject;
            var clearHistory = element != null
                            && GetClearHistory(element);
            if (clearHistory)
            {
                // Marking the event handled stops this execution from reaching handlers further
                // up; the command runs again later inside the rewind callback.
                args.Handled = true;
                var command = args.Command;
                var parameter = args.Parameter;
                // The re-run target is the original source, falling back to Source and finally to
                // the panel itself.
                var inputElement = args.OriginalSource as IInputElement ?? args.Source as IInputElement;
                Tracer.TraceInformation($"Begin navigate by command '{command.GetType()}' from '{args.OriginalSource}'");
                // The region's back history is rewound first. The callback then clears selection
                // and re-runs the command while it sits in _executingCommands.
                _region.RewindRegionBackAndNavigate(() =>
                {
                    ResetSelection();
                    using (PreventExecutionLoop(command))
                    {
                        ExecuteCommand(command, parameter, inputElement ?? this);
                    }
                    Tracer.TraceInformation($"Completed navigation by command '{command.GetType()}' from '{args.OriginalSource}'");
                });
            }
        }

        /// <summary>
        /// A null command throws through EnsureArgumentIsNotNull.
        /// </summary>
        private bool IsNowExecuting(ICommand command)
            => _executingCommands.Contains(command.EnsureArgumentIsNotNull());

        private IDisposable PreventExecutionLoop(ICommand command)
        {
            Guard.ArgumentIsNotNull(command);

            _executingCommands.Add(command);
            // Disposing removes the command, so the using block limits the loop guard to the
            // duration of one re-run.
            return Disposable.Create(() => _executingCommands.Remove(command));
        }

        private void ExecuteCommand(ICommand command,
                                    object parameter,
                                    IInputElement inputElement)
        {
            Guard.ArgumentIsNotNull(command);
            Guard.ArgumentIsNotNull(inputElement);

            // Routed commands are raised on the captured element so their route starts there; a
            // plain ICommand has no target and just executes.
            var routedCommand = command as RoutedCommand;
            if (routedCommand != null)
            {
                routedCommand.Execute(parameter, inputElement);
            }
            else
            {
                command.Execute(parameter);
            }
        }

        private void ResetSelection()
        {
            // Either collection may be null when bound to null, and is skipped in that case.
            ItemsSource?.ForEach(i => i.IsSelected = false);
            FooterItemsSource?.ForEach(i => i.IsSelected = false);
        }

        private void NavigateOnFirstItem()
        {
            var firstItem = ItemsSource?.FirstOrDefault();
            if (firstItem != null)
            {
                // Deferred through WhenLoaded, so assigning ItemsSource before the panel loads
                // does not navigate early.
                this.WhenLoaded(firstItem.Navigate);
            }
        }

        private static void OnItemsSourceChanged(DependencyObject d,
                                                 DependencyPropertyChangedEventArgs e)
        {
            // Ignores any other owner type, and therefore fires nothing.
            if (d is not MenuPanel menu)
            {
                return;
            }

            menu.NavigateOnFirstItem();
        }

        private ComponentTracer Tracer { get; }

        /// <summary>
        /// Reports the panel to UI Automation as a Group named after its class.
        /// </summary>
        private sealed class MenuPanelAutomationPeer : FrameworkElementAutomationPeer
        {
            public MenuPanelAutomationPeer(MenuPanel menuPanel)
                : base(menuPanel) { }

            protected override string GetClassNameCore() => nameof(MenuPanel);

            protected override AutomationControlType GetAutomationControlTypeCore()
                => AutomationControlType.Group;
        }
    }
}
