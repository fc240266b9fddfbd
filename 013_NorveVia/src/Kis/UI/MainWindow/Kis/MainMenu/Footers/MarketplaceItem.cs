/*
 * Footer menu item for the marketplace. It is visible only while navigation is enabled and the
 * marketplace service reports availability, and it mirrors the service's offer flag and custom
 * title for the view. Activate subscribes to service and navigation events and Deactivate removes
 * them again. Popup state lives in three int flags used as one-way latches through
 * Interlocked.Exchange and seeded from the popup manager's stored state, so the introductory popup
 * is queued at most once per instance. MarketplacePopupViewModel is the payload handed to the view
 * through MarketplacePopup.
 */
using NorveVia.Kis.UI.Common.Extensions;
using NorveVia.Kis.UI.MainWindow.Controls.MainMenu;
using NorveVia.Kis.UI.MainWindow.Controls.Navigation;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services.Marketplace;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.StartActions;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.ViewNavigation;
using Prism.Regions;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace NorveVia.Kis.UI.MainWindow.Kis.MainMenu.Footers
{
    [UiEventStatistics(Send = Send.Press)]
    public sealed class MarketplaceItem : NavigationItemBase
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Marketplace");

        private readonly IMarketplaceService _marketplaceService;
        private readonly IMainWindowNavigationController _navigationController;
        private readonly IMarketplacePopupManagerProxy _marketplacePopupManager;
        private readonly Lazy<ShowProductWindowStartupAction> _showProductWindowStartupAction;
        private readonly Lazy<IMenuItemsProvider> _menuItemsProvider;
        private string _customName;

        /// <summary>
        /// The view listens to this request; RaisePopup raises it with a fresh
        /// MarketplacePopupViewModel.
        /// </summary>
        public InteractionRequest<MarketplacePopupViewModel> MarketplacePopup { get; } = new InteractionRequest<MarketplacePopupViewModel>();

        /// <summary>
        /// Set to 1 from the manager's stored state or by RaisePopup; once it is 1, activation no
        /// longer starts the popup scenario.
        /// </summary>
        private volatile int _isPopupShown = 0;
        /// <summary>
        /// Latch so that UpdateVisibility sends SetPopupSuppressed to the manager at most once.
        /// </summary>
        private volatile int _isPopupSuppressed = 0;
        /// <summary>
        /// Latch so that only one background RaisePopup task is ever started by this instance.
        /// </summary>
        private volatile int _isWaitingForPopup = 0;

        public MarketplaceItem(
            MainWindowNavigationBlockingViewBase mainWindowNavigationBlocking,
            IShellMainWindowNavigationController viewNavigator,
            IMarketplaceService marketplaceService,
            IMainWindowNavigationController navigationController,
            IMarketplacePopupManagerProxy marketplacePopupManager,
            Lazy<IMenuItemsProvider> menuItemsProvider,
            Lazy<ShowProductWindowStartupAction> showProductWindowStartupAction,
            IRegionManager regionManager)
            : base(mainWindowNavigationBlocking, viewNavigator, regionManager)
        {
            _marketplaceService = marketplaceService.EnsureArgumentIsNotNull();
            _navigationController = navigationController.EnsureArgumentIsNotNull();
            _marketplacePopupManager = marketplacePopupManager.EnsureArgumentIsNotNull();
            _menuItemsProvider = menuItemsProvider.EnsureArgumentIsNotNull();
            _showProductWindowStartupAction = showProductWindowStartupAction.EnsureArgumentIsNotNull();

            // Hidden until the first UpdateVisibility run decides otherwise.
            IsVisible = false;
        }

        public bool HasNewProductOffers => _marketplaceService.HasNewProductOffers;

        /// <summary>
        /// Custom when a non-blank title came from the marketplace settings, otherwise Default.
        /// </summary>
        public ContentType NameType => string.IsNullOrWhiteSpace(MarketplaceCustomName) ? ContentType.Default : ContentType.Custom;

        public string MarketplaceCustomName
        {
            get => _customName;
            set => SetProperty(ref _customName, value);
        }

        public override void Activate()
        {
            base.Activate();
            
            _marketplaceService.IsAvailableChanged += OnIsAvailableChanged;
            _navigationController.IsNavigationEnabledChanged += OnIsNavigationEnabledChanged;
            _marketplaceService.ProductOffersChanged += OnProductOffersChanged;
            _marketplaceService.ProductOffersWereShown += OnProductOffersWereShown;
            _marketplaceService.MarketplaceSettingsChanged += OnMarketplaceSettingsChanged;
            UpdateToolTip();

            CheckForNewProductOffers();

            // UpdatePopup must run before UpdateVisibility(onActivate: true), because the popup
            // decision reads _isPopupShown. UpdateVisibility only queues its work to the UI
            // thread, so the flags are already seeded when that work runs.
            UpdatePopup();
            UpdateVisibility(onActivate: true);
        }

        public override void Deactivate()
        {
            _marketplaceService.IsAvailableChanged -= OnIsAvailableChanged;
            _navigationController.IsNavigationEnabledChanged -= OnIsNavigationEnabledChanged;
            _marketplaceService.ProductOffersChanged -= OnProductOffersChanged;
            _marketplaceService.ProductOffersWereShown -= OnProductOffersWereShown;
            _marketplaceService.MarketplaceSettingsChanged -= OnMarketplaceSettingsChanged;

            base.Deactivate();
        }

        /// <summary>
        /// Opens the marketplace view with a null argument.
        /// </summary>
        protected override void Navigate(IShellMainWindowNavigationController viewNavigator) => viewNavigator.ShowMarketplace(null);

        private void OnIsAvailableChanged(object sender, DataEventArgs<bool> e) => UpdateVisibility();

        private void OnIsNavigationEnabledChanged(object sender, EventArgs e) => UpdateVisibility();

        private void OnProductOffersWereShown(object sender, EventArgs e) => CheckForNewProductOffers();

        private void OnProductOffersChanged(object sender, EventArgs e) => CheckForNewProductOffers();

        private void CheckForNewProductOffers()
        {
            // HasNewProductOffers is computed from the service, so bindings only reread it when
            // this change notification is raised on the UI thread.
            Executers.InUiSync(() => RaisePropertyChanged(nameof(HasNewProductOffers)));
        }

        private void OnMarketplaceSettingsChanged(object sender, EventArgs e) => UpdateToolTip();

        /// <summary>
        /// Do hands the settings, if there are any, to the overload below.
        /// </summary>
        private void UpdateToolTip() => _marketplaceService.GetMarketplaceSettings().Do(UpdateToolTip);

        private void UpdateToolTip(MarketplaceSettings settings)
        {
            MarketplaceCustomName = settings.Title;
            // NameType is derived from the custom name and has no setter of its own, so its change
            // is raised here.
            RaisePropertyChanged(nameof(NameType));
        }

        private void UpdateVisibility(bool onActivate = false)
        {
            // Runs later on the UI thread. Visibility requires both navigation enabled and
            // marketplace available, and the popup is considered only on activation while no popup
            // is recorded as shown.
            Executers.InUiAsync(() =>
            {
                IsVisible = _navigationController.IsNavigationEnabled && _marketplaceService.IsAvailable;
                bool isPopupScenario = onActivate && _isPopupShown == 0;

                Trace.TraceDebug($"{nameof(UpdateVisibility)}: IsVisible={IsVisible}, {nameof(onActivate)}={onActivate}, " +
                    $"{nameof(isPopupScenario)}={isPopupScenario}, isWaitingForPopup={_isWaitingForPopup}");

                if (IsVisible && isPopupScenario)
                {
                    // If the marketplace itself was already shown, the popup is recorded as
                    // suppressed instead of raised; otherwise a background task is started once to
                    // raise it.
                    if (_marketplaceService.GetMarketplaceShownState)
                    {
                        if (Interlocked.Exchange(ref _isPopupSuppressed, 1) is 0)
                        {
                            _marketplacePopupManager.SetPopupSuppressed();
                        }
                    }
                    else if (Interlocked.Exchange(ref _isWaitingForPopup, 1) is 0)
                    {
                        // Runs off the UI thread because RaisePopup blocks while waiting for the
                        // startup actions.
                        Task.Factory.StartNew(() => RaisePopup());
                    }
                }
            });
        }

        private void UpdatePopup()
        {
            // Seeds the latches from the manager's stored state; this method only ever sets them
            // to 1 and never clears them.
            if (_marketplacePopupManager.GetPopupShown())
            {
                _isPopupShown = 1;
            }

            if (_marketplacePopupManager.GetPopupSuppressed())
            {
                _isPopupSuppressed = 1;
            }

            Trace.TraceInformation($"UpdatePopup: IsPopupShown={_isPopupShown} IsPopupSuppressed={_isPopupSuppressed}");
        }

        private void RaisePopup()
        {
            // Blocks until the product-window startup actions finish, so the popup comes after
            // them.
            _showProductWindowStartupAction.Value.WaitForCompleteStartupActions();

            // Only the first caller to flip the flag raises the popup and records it with the
            // manager. The raise is queued to the UI thread, while SetPopupShown runs at once on
            // this task.
            if (Interlocked.Exchange(ref _isPopupShown, 1) is 0)
            {
                InUiAsync(() => MarketplacePopup.Raise(new MarketplacePopupViewModel(_menuItemsProvider.Value)));
                _marketplacePopupManager.SetPopupShown();
            }
        }
    }

    /// <summary>
    /// Popup content; closing goes through CloseCommand, which logs and calls Handle to complete
    /// the interaction.
    /// </summary>
    [UiEventStatistics]
    public sealed class MarketplacePopupViewModel : InteractionObject
    {
        private readonly IMenuItemsProvider _menuItemsProvider;

        public MarketplacePopupViewModel(IMenuItemsProvider menuItemsProvider)
        {
            _menuItemsProvider = menuItemsProvider.EnsureArgumentIsNotNull();
            CloseCommand = new DelegateCommand(() =>
            {
                System.Diagnostics.Trace.TraceInformation("OnMarketplacePopupClosed");
                Handle();
            });
        }

        /// <summary>
        /// True when every footer item is visible, and also when there are no footer items, since
        /// All on an empty sequence returns true.
        /// </summary>
        public bool HasNews => _menuItemsProvider.FooterMenuItems.All(i => i.IsVisible);

        public ICommand CloseCommand { get; }
    }
}
