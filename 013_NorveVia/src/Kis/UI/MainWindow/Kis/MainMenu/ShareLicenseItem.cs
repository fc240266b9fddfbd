/*
 * Backs the main-menu entry for license sharing. It works out whether the entry is shown and
 * enabled, and on a click it either opens the share page or raises one of three notification
 * requests. Activate subscribes to feature-flag, content and active-license events and pulls the
 * current values at once, and Deactivate removes those subscriptions, so the two must be paired.
 * Flag and license updates go to the UI thread through InUiAsync, while the optional extend-button
 * settings are fetched and replaced on a single executor. Navigate reads whatever settings
 * snapshot is current at the moment of the click.
 */
namespace NorveVia.Kis.UI.MainWindow.Kis.MainMenu
{
    using System.Diagnostics.CodeAnalysis;
    using NorveVia.Platform.NativeInterop.Eka.Ipm;
    using NorveVia.Platform.UI.Shell.FeatureFlags;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.Platform.UI.Shell.Services.Extensions;
    using NorveVia.UI.Common;
    using NorveVia.UI.Common.Services.Purchase.Scenarios;
    using NorveVia.UI.Core.Events;
    using NorveVia.UI.Core.Statistic;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Extensions.Objects;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Framework.Threading.Executing;
    using NorveVia.UI.Framework.UiKit.Controls;
    using NorveVia.UI.Framework.UiKit.Interactivity;
    using NorveVia.UI.Platform.Ipm.Services;
    using NorveVia.Kis.UI.Common.Services.Purchase;
    using NorveVia.Kis.UI.MainWindow.Services;
    using NorveVia.Kis.UI.MainWindow.ViewModel.Notifications.ShareLicense;
    using NorveVia.Kis.UI.Services;
    using NorveVia.Kis.UI.Services.License;
    using NorveVia.Kis.UI.Services.Rebranding;
    using NorveVia.Kis.UI.Services.ViewNavigation;

    [SuppressMessage("Microsoft.Maintainability", "CA1506", Justification = "It is a complex logic.")]
    [UiEventStatistics]
    public sealed class ShareLicenseItem
        : BaseViewModel
        , INavigationItem
        , IActivationAware
    {
        /// <summary>
        /// Gates ShareLicensePageCommand through its CanExecute lambda and is written only from
        /// OnActiveLicenseChanged.
        /// </summary>
        private bool _isEnabled;
        /// <summary>
        /// Mirrors the feature flag and stays false until the first OnFeatureFlagsChanged callback
        /// runs after Activate, so IsVisible is false before then.
        /// </summary>
        private bool _isShareLicenseEnabled;
        private readonly bool _isNotZennonix;
        private readonly ProductType _productType;
        private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
        private readonly ShareLicenseAvailabilityService _shareLicenseAvailabilityService;
        private readonly ShareLicenseNotificationViewModelFactory _shareLicenseNotificationViewModelFactory;
        private readonly FeatureFlagsProvider _featureFlagsProvider;
        private readonly IShellMainWindowNavigationController _viewNavigator;
        private readonly IpmContentProvider<ExtendApplicationButtonSettings> _extendApplicationButtonSettingsProvider;
        private readonly EkaActiveLicenseStateProvider _activeLicenseStateProvider;
        private readonly IRebrandingParameters _rebrandingParameters;

        /// <summary>
        /// Starts as None, so Navigate falls back to the default notification until a fetch or a
        /// ContentChanged event stores a value. It is written on the executor and read in Navigate.
        /// </summary>
        private Option<ExtendApplicationButtonSettings> _extendApplicationButtonSettingsContnet = Option<ExtendApplicationButtonSettings>.None;

        /// <summary>
        /// Constructed with 1 as its limit. UpdateContentAsync and OnContentChanged both post their
        /// writes of the settings field through this one executor.
        /// </summary>
        private readonly LimitedThreadPoolExecutor _limitedThreadPoolExecutor = new LimitedThreadPoolExecutor(1);

        public ShareLicenseItem(
              ProductType productType
            , PurchaseScenarioHolder purchaseScenarioHolder
            , IShellMainWindowNavigationController viewNavigator
            , IRebrandingParameters rebrandingParameters
            , ShareLicenseAvailabilityService shareLicenseAvailabilityService
            , FeatureFlagsProvider featureFlagsProvider
            , ShareLicenseNotificationViewModelFactory shareLicenseNotificationViewModelFactory
            , IpmContentProvider<ExtendApplicationButtonSettings> extendApplicationButtonSettingsProvider
            , EkaActiveLicenseStateProvider activeLicenseStateProvider)
            : base("Licensing")
        {
            // Every dependency except productType is null-checked. productType is stored as given
            // and also used to precompute _isNotZennonix below.
            _purchaseScenarioHolder = Guard.EnsureArgumentIsNotNull(purchaseScenarioHolder);
            _shareLicenseAvailabilityService = Guard.EnsureArgumentIsNotNull(shareLicenseAvailabilityService);
            _featureFlagsProvider = Guard.EnsureArgumentIsNotNull(featureFlagsProvider);
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
            _shareLicenseNotificationViewModelFactory = Guard.EnsureArgumentIsNotNull(shareLicenseNotificationViewModelFactory);
            _extendApplicationButtonSettingsProvider = Guard.EnsureArgumentIsNotNull(extendApplicationButtonSettingsProvider);
            _activeLicenseStateProvider = Guard.EnsureArgumentIsNotNull(activeLicenseStateProvider);
            _rebrandingParameters = Guard.EnsureArgumentIsNotNull(rebrandingParameters);
            _productType = productType;
            // CanExecute reads IsEnabled each time it is queried, so bound controls refresh only
            // after OnActiveLicenseChanged calls RaiseCanExecuteChanged.
            ShareLicensePageCommand = new DelegateCommand(Navigate, () => IsEnabled);
            _isNotZennonix = !productType.IsZennonix();
        }

        public DelegateCommand ShareLicensePageCommand { get; }

        /// <summary>
        /// The view listens to these three requests. Navigate raises at most one of them per call,
        /// and none when the share page is opened instead.
        /// </summary>
        public InteractionRequest<FreeShareLicenseNotificationViewModel> FreeShareLicenseNotification { get; } = new InteractionRequest<FreeShareLicenseNotificationViewModel>();

        public InteractionRequest<DefaultShareLicenseNotificationViewModel> DefaultShareLicenseNotification { get; } = new InteractionRequest<DefaultShareLicenseNotificationViewModel>();

        public InteractionRequest<ExtendDefaultShareLicenseNotificationViewModel> ExtendDefaultShareLicenseNotification { get; } = new InteractionRequest<ExtendDefaultShareLicenseNotificationViewModel>();

        public bool IsEnabled
        {
            get => _isEnabled;
            private set => SetProperty(ref _isEnabled, value);
        }

        public bool IsSelected { get; set; }

        /// <summary>
        /// All four conditions must hold. Only the flag is cached, while the rebranding and slot
        /// checks are evaluated on each read, so listeners learn of a change only when the flag or
        /// license handler raises PropertyChanged for IsVisible.
        /// </summary>
        public bool IsVisible =>
            _isNotZennonix
            && _isShareLicenseEnabled
            && !_rebrandingParameters.ShouldHideShareLicense
            && _shareLicenseAvailabilityService.SlotsAreAvailableIfNonAbLicense();

        /// <summary>
        /// Each helper attaches its handler and then pulls the current state, so the item is
        /// initialized without waiting for a first event. A second Activate without Deactivate adds
        /// each handler again.
        /// </summary>
        public void Activate()
        {
            SubscribeOnFeatureFlagsChanged();
            SubscribeOnContentChanged();
            SubscribeOnActiveLicenseChanged();
        }

        /// <summary>
        /// Only detaches the handlers. The cached flag, enabled state and settings keep their last
        /// values.
        /// </summary>
        public void Deactivate()
        {
            _featureFlagsProvider.FeatureFlagsChanged -= OnFeatureFlagsChanged;
            _extendApplicationButtonSettingsProvider.ContentChanged -= OnContentChanged;
            _activeLicenseStateProvider.LicenseChanged -= OnActiveLicenseChanged;
        }

        /// <summary>
        /// Branch order sets the priority: availability, then product type, then settings. For
        /// example, FreeKIS with settings present but sharing unavailable shows the free
        /// notification, not the extended one.
        /// </summary>
        public void Navigate()
        {
            // Copied into a local so the HasValue check and the Value read use the same snapshot,
            // even if the executor replaces the field in between.
            var extendApplicationButtonSettingsContnetValue = _extendApplicationButtonSettingsContnet;

            if (_shareLicenseAvailabilityService.IsAvailable())
            {
                Tracer.TraceInformation("The share license option is available. Going to show the Share License Page.");
                _viewNavigator.ShowMobileProtectionPage(EmptyPurchaseScenario.Instance);
            }
            else if (_productType == ProductType.FreeKIS)
            {
                Tracer.TraceInformation("It is a free version of the product and the share license option is not available. Going to show the FreeShareLicenseNotification.");
                RaiseFreeShareNotification();
            }
            else if (extendApplicationButtonSettingsContnetValue.HasValue)
            {
                Tracer.TraceInformation("There is the ExtendApplicationButtonSettings content and the share license option is not available. Going to show the ExtendDefaultShareLicenseNotification.");
                RaiseExtendDefaultShareNotification(extendApplicationButtonSettingsContnetValue.Value);
            }
            else
            {
                Tracer.TraceInformation("There is no the ExtendApplicationButtonSettings content and the share license option is not available. Going to show the DefaultShareLicenseNotification.");
                RaiseDefaultShareNotification();
            }
        }

        private void OnFeatureFlagsChanged()
        {
            // Runs on the UI thread because it raises PropertyChanged. Since Activate calls it
            // directly as well, the initial flag value is also applied asynchronously.
            InUiAsync(() =>
            {
                _isShareLicenseEnabled = _featureFlagsProvider.IsShareLicenseEnabled;

                Tracer.TraceInformation($"Recieved the {nameof(_featureFlagsProvider.FeatureFlagsChanged)} event. The {nameof(_featureFlagsProvider.IsShareLicenseEnabled)} is {_isShareLicenseEnabled}.");

                RaisePropertyChanged(nameof(IsVisible));
            });
        }

        private void RaiseFreeShareNotification()
        {
            // The scenario is created and tagged on the holder first, and the holder itself is
            // then passed to the factory.
            _purchaseScenarioHolder.CreateScenario("Unknown").AddViewTag("Sidebar");
            var purchaseScenarioValue = _purchaseScenarioHolder;
            var vm = _shareLicenseNotificationViewModelFactory.CreateFree(purchaseScenarioValue);

            FreeShareLicenseNotification.Raise(vm);
        }

        private void RaiseDefaultShareNotification()
        {
            var vm = _shareLicenseNotificationViewModelFactory.CreateDefault();

            DefaultShareLicenseNotification.Raise(vm);
        }

        private void RaiseExtendDefaultShareNotification(ExtendApplicationButtonSettings extendApplicationButtonSettings)
        {
            // Navigate calls this only after HasValue is true.
            Guard.ArgumentIsNotNull(extendApplicationButtonSettings);

            // The second argument passes the provider's IsDefault verdict on these settings to the
            // factory.
            var vm = _shareLicenseNotificationViewModelFactory.createExtendDefault(extendApplicationButtonSettings, _extendApplicationButtonSettingsProvider.IsDefault(extendApplicationButtonSettings));

            ExtendDefaultShareLicenseNotification.Raise(vm);
        }

        private void SubscribeOnFeatureFlagsChanged()
        {
            _featureFlagsProvider.FeatureFlagsChanged += OnFeatureFlagsChanged;
            OnFeatureFlagsChanged();
        }

        private void SubscribeOnContentChanged()
        {
            _extendApplicationButtonSettingsProvider.ContentChanged += OnContentChanged;
            // Unlike the other two helpers, the initial pull runs on the executor rather than
            // through InUiAsync.
            UpdateContentAsync();
        }

        private void SubscribeOnActiveLicenseChanged()
        {
            _activeLicenseStateProvider.LicenseChanged += OnActiveLicenseChanged;
            OnActiveLicenseChanged();
        }

        private void OnActiveLicenseChanged()
        {
            InUiAsync(() =>
            {
                Tracer.TraceInformation($"Recieved the {nameof(_activeLicenseStateProvider.LicenseChanged)} event.");

                // Enabled depends only on license state, while IsVisible also needs the flag,
                // rebranding and slot checks, so a visible item can still be disabled.
                IsEnabled = _shareLicenseAvailabilityService.IsAppropriateByLicenseState();
                RaisePropertyChanged(nameof(IsVisible));

                ShareLicensePageCommand.RaiseCanExecuteChanged();
            });
        }

        private void UpdateContentAsync()
        {
            _limitedThreadPoolExecutor.ExecuteAsync(() =>
            {
                Tracer.TraceInformation("Try to get a ExtendApplicationButtonSettings IPM content.");

                // The result is stored as returned, whereas OnContentChanged wraps its raw value
                // with Option.FromReference. Whichever write runs last on the executor decides
                // what Navigate sees.
                var extendApplicationButtonSettingsContnet = _extendApplicationButtonSettingsProvider.GetContent();

                Tracer.TraceInformation($"The recieved {nameof(ExtendApplicationButtonSettings)} IPM content is: {extendApplicationButtonSettingsContnet.Dump()}.");

                _extendApplicationButtonSettingsContnet = extendApplicationButtonSettingsContnet;
            });
        }

        private void OnContentChanged(object sender, DataEventArgs<ExtendApplicationButtonSettings> args)
        {
            _limitedThreadPoolExecutor.ExecuteAsync(() =>
            {
                // The check runs inside the executor callback, so a null args fails on the worker,
                // not on the thread that raised the event.
                Guard.ArgumentIsNotNull(args);

                var receivedContent = args.Value;

                Tracer.TraceInformation($"Recieved the {nameof(_extendApplicationButtonSettingsProvider.ContentChanged)} event. Going to update content to the {receivedContent?.Dump() ?? "NULL"}.");

                // Replaces the whole snapshot, and Navigate picks it up on its next call.
                _extendApplicationButtonSettingsContnet = Option.FromReference(receivedContent);
            });
        }
    }
}
