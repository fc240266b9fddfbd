/*
 * Drives the premium services page. It holds the tile collections, keeps a snapshot of which
 * premium features the license provides, and decides whether to prompt the user to connect to or
 * open the account portal. Activate subscribes to license, availability, contact and
 * product-support events, refreshes the feature snapshot and the trial state, then asks the tile
 * factory to create and activate tiles into the three collections; Deactivate reverses these
 * steps. Handlers refresh the shared _premiumFeatures snapshot, push it to every tile and raise
 * change notifications, so bindings recompute ShowMyDaldarioPrompt, which is never cached.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using NorveVia.Platform.NativeInterop.Enums.Ucp;
using NorveVia.Kis.UI.PremiumServices.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.Services.Statistics;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kis.UI.AntiFingerprinting.Services;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Localization.Services.Statistics;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Kis.UI.PremiumServices.ViewModel
{
    [UiEventStatistics]
    public sealed class PremiumServicesViewModel : BaseViewModel, IActivationAware
    {
        /// <summary>
        /// Tiles is the list that UpdatePremiumFeatures walks and that Deactivate hands back to the
        /// factory. FirstPartTiles and LastPartTiles are filled by the same factory call in
        /// Activate.
        /// </summary>
        public ObservableCollection<PremiumViewModelBase> Tiles { get; } = new ObservableCollection<PremiumViewModelBase>();
        public ObservableCollection<PremiumViewModelBase> FirstPartTiles { get; } = new ObservableCollection<PremiumViewModelBase>();
        public ObservableCollection<PremiumViewModelBase> LastPartTiles { get; } = new ObservableCollection<PremiumViewModelBase>();

        public PremiumServicesViewModel(
            PremiumServicesTileViewModelFactory tilesLoader,
            PremiumFeaturesAvailabilityProvider premiumFeaturesAvailabilityProvider,
            IActiveLicenseStateProvider licenseStateProvider,
            IdentityInformationRetriever identityInformationRetriever,
            Func<PremiumCheckPhoneNumberViewModel> premiumCheckPhoneNumberViewModelFactory,
            BrinenoPortalRedirector brinenoPortalRedirector,
            IUcpConnectionChatNavigator ucpViewNavigator,
            EkaActiveLicenseStateProvider ekaActiveLicenseStateProvider,
            UcpService ucpService,
            IRebrandingParameters rebrandingParameters,
            LicenseWarningViewModelFactory licenseWarningViewModelFactory,
            KlProductCompatibilityEventsSubscription klProductCompatibilityEventsSubscription,
            AfpStatisticsProvider afpStatisticsProvider,
            ITimeProvider timeProvider) : base("PremiumSupport")
        {
            // Only captured by the OpenMyDaldario lambda, so it is checked here rather than
            // stored.
            Guard.ArgumentIsNotNull(brinenoPortalRedirector);

            _tilesViewModelFactory =
                Guard.EnsureArgumentIsNotNull(tilesLoader);
            _premiumFeaturesAvailabilityProvider =
                Guard.EnsureArgumentIsNotNull(premiumFeaturesAvailabilityProvider);
            _licenseStateProvider =
                Guard.EnsureArgumentIsNotNull(licenseStateProvider);
            _premiumCheckPhoneNumberViewModelFactory =
                Guard.EnsureArgumentIsNotNull(premiumCheckPhoneNumberViewModelFactory);
            _ekaActiveLicenseStateProvider =
                Guard.EnsureArgumentIsNotNull(ekaActiveLicenseStateProvider);
            _ucpService =
                Guard.EnsureArgumentIsNotNull(ucpService);
            _rebrandingParameters = Guard.EnsureArgumentIsNotNull(rebrandingParameters);
            _ucpViewNavigator = Guard.EnsureArgumentIsNotNull(ucpViewNavigator);

            _identityInformationRetriever =
                Guard.EnsureArgumentIsNotNull(identityInformationRetriever);
            _klProductCompatibilityEventsSubscription =
                Guard.EnsureArgumentIsNotNull(klProductCompatibilityEventsSubscription);
            
            _afpStatisticsProvider = Guard.EnsureArgumentIsNotNull(afpStatisticsProvider);
            _timeProvider = Guard.EnsureArgumentIsNotNull(timeProvider);

            // The license warning is built once, for the PremiumSupport feature, and lives as long
            // as this view model.
            LicenseWarningViewModel = licenseWarningViewModelFactory.Create(FeatureId.PremiumSupport);
            OpenMyDaldario =
                new NavigateExternalCommand(() => brinenoPortalRedirector.OpenIdentityLiteModePage(
                    nameof(PremiumServicesViewModel)));
            ConnectMyDaldario = new DelegateCommand(ConnectMyDaldarioAction);
            OpenPremiumHelp =
                new NavigateExternalCommand(() => HelpProvider.ShowHelpTopic(
                    HelpProvider.HelpInfo.GetTopicId("PremiumSupport")));
        }

        /// <summary>
        /// Recomputed on every read. Handlers raise PropertyChanged for it whenever one of its
        /// inputs may have moved: trial state, connection, contacts or premium features.
        /// </summary>
        public ShowMyDaldarioType ShowMyDaldarioPrompt => CalculateShowMykType();

        public bool HasPremiumSupportOnly => _premiumFeatures.HasPremiumSupportOnly;
        public ICommand OpenMyDaldario { get; }
        public ICommand ConnectMyDaldario { get; }
        public ICommand OpenPremiumHelp { get; }

        public LicenseWarningViewModelBase LicenseWarningViewModel { get; }

        /// <inheritdoc />
        public void Activate()
        {
            // Handlers are attached before the first refresh, so a change raised during activation
            // is not lost. Deactivate removes these same five handlers.
            _licenseStateProvider.LicenseStateChanged += OnLicenseStateChanged;
            _ekaActiveLicenseStateProvider.LicenseChanged += UpdateTrialState;
            _premiumFeaturesAvailabilityProvider.AvailabilityChanged += OnPremiumServicesAvailabilityChanged;
            _identityInformationRetriever.OnContactsChanged += OnContactInformationChanged;
            _klProductCompatibilityEventsSubscription.OnProductSupportFlagsChangedEvent += OnProductSupportFlagsChanged;

            // The snapshot has to be filled before tiles are created, because the factory reads it
            // through the getter passed below.
            UpdatePremiumFeatures();
            UpdateTrialState();

            // The lambda reads the field each time it is called, so the factory sees snapshots
            // written later by UpdatePremiumFeatures. The call is not awaited, so Activate may
            // return before the tiles exist.
            _tilesViewModelFactory.CreateAndActivateAsync(
                Tiles,
                FirstPartTiles,
                LastPartTiles,
                () => _premiumFeatures,
                _identityInformationRetriever.UpdateIdentityInformation);
            // The result is kept so that Deactivate stops auto-update only if this call started
            // it. The window is the last 30 days, measured by the injected time provider.
            _isAfpStatisticsUpdateStarted = _afpStatisticsProvider.TryStartAutoUpdateForPremium(StatisticsObtainingConfiguration.GetLast30Days(_timeProvider));
        }

        /// <inheritdoc />
        public void Deactivate()
        {
            // Tiles are passed as a getter, in the same deferred style as in Activate, and this
            // call is also not awaited.
            _tilesViewModelFactory.DeactivateAsync(() => Tiles);

            _licenseStateProvider.LicenseStateChanged -= OnLicenseStateChanged;
            _ekaActiveLicenseStateProvider.LicenseChanged -= UpdateTrialState;
            _premiumFeaturesAvailabilityProvider.AvailabilityChanged -= OnPremiumServicesAvailabilityChanged;
            _identityInformationRetriever.OnContactsChanged -= OnContactInformationChanged;
            _klProductCompatibilityEventsSubscription.OnProductSupportFlagsChangedEvent -= OnProductSupportFlagsChanged;
            
            if (_isAfpStatisticsUpdateStarted)
                _afpStatisticsProvider.StopAutoUpdate();
        }

        /// <summary>
        /// Runs UpdatePremiumFeatures on the raising thread, unlike the availability and
        /// product-support handlers, which marshal to the UI thread first.
        /// </summary>
        private void OnLicenseStateChanged(object _, EventArgs __)
        {
            TraceInfo();

            UpdatePremiumFeatures();
        }

        private void UpdateTrialState()
        {
            // This method serves both as the LicenseChanged handler and as a direct call from
            // Activate. In both cases the refresh is queued to the UI thread rather than run at
            // once.
            InUiAsync(() =>
            {
                TraceDebug("UpdateTrialState in UI thread");

                _identityInformationRetriever.UpdateIdentityInformation();
                RaisePropertyChanged(nameof(ShowMyDaldarioPrompt));
            });
        }

        private void OnPremiumServicesAvailabilityChanged(object _, EventArgs __)
        {
            TraceInfo();

            InUiAsync(UpdatePremiumFeatures);
        }

        private void OnProductSupportFlagsChanged()
        {
            TraceInfo();

            InUiAsync(UpdatePremiumFeatures);
        }

        /// <summary>
        /// The state argument is ignored because CalculateShowMykType reads State from the
        /// retriever itself.
        /// </summary>
        private void OnContactInformationChanged(IdentityInformationRetrieverState identityInformationState)
        {
            TraceDebug();

            RaisePropertyChanged(nameof(ShowMyDaldarioPrompt));
        }

        /// <summary>
        /// The order matters. The snapshot is replaced first, then pushed to each tile already
        /// present, then notifications fire so bindings read the new value.
        /// </summary>
        private void UpdatePremiumFeatures()
        {
            _premiumFeatures = _premiumFeaturesAvailabilityProvider.GetAvailability();
            TraceDebug($"{nameof(_premiumFeatures.HasPremiumSupport)} = {_premiumFeatures.HasPremiumSupport}, " +
                       $"{nameof(_premiumFeatures.HasPremiumServices)} = {_premiumFeatures.HasPremiumServices}, " +
                       $"{nameof(_premiumFeatures.HasPasswordManagerDocuments)} = {_premiumFeatures.HasPasswordManagerDocuments}, " +
                       $"{nameof(_premiumFeatures.HasIdentityShield)} = {_premiumFeatures.HasIdentityShield}");

            foreach (PremiumViewModelBase tile in Tiles)
            {
                tile.UpdatePremiumFeatures(_premiumFeatures);
            }

            RaisePropertyChanged(nameof(HasPremiumSupportOnly));
            RaisePropertyChanged(nameof(ShowMyDaldarioPrompt));
        }

        private void ConnectMyDaldarioAction()
        {
            TraceDebug($"{nameof(MyAccountLinkIsAvailable)} == {MyAccountLinkIsAvailable}");

            // CalculateShowMykType offers Connect only when the link is available, so the assert
            // reports reaching this point without it.
            Guard.Assert(MyAccountLinkIsAvailable, "My Daldario functionality is unavailable.", nameof(MyAccountLinkIsAvailable));

            TraceInfo("ShowUcpConnectionChatViaPremiumServices...");
            // The callback only re-raises the prompt property. Any change in connection status is
            // picked up on the next CalculateShowMykType read.
            _ucpViewNavigator.ShowUcpConnectionChatViaPremiumServices(() =>
            {
                TraceInfo("Callback invoked");

                RaisePropertyChanged(nameof(ShowMyDaldarioPrompt));
            });
        }

        private bool MyAccountLinkIsAvailable => !_rebrandingParameters.ShouldHideMyAccountLink;

        private ShowMyDaldarioType CalculateShowMykType()
        {
            // The anonymous type groups all inputs, so its ToString gives one trace line that
            // lists every value.
            var showMykCalculationParameters = new
            {
                _ekaActiveLicenseStateProvider.IsTrial,
                _ekaActiveLicenseStateProvider.IsTrialOptOut,
                UcpConnectionStatus = _ucpService.UcpConnectionStatus,
                MyAccountLinkIsAvailable = MyAccountLinkIsAvailable,
                InformationViewModelState = _identityInformationRetriever.State,
                _premiumFeatures.HasPremiumSupport
            };

            TraceDebug(showMykCalculationParameters.ToString());

            ShowMyDaldarioType result = ShowMyDaldarioType.No;
            // True only when premium support is available and the license is neither trial nor
            // trial opt-out.
            bool premiumSupportAvailableAndAdvancedOrPremiumLicense =
                showMykCalculationParameters.HasPremiumSupport &&
                !showMykCalculationParameters.IsTrial &&
                !showMykCalculationParameters.IsTrialOptOut;

            // Example: support available, a non-trial license, the link shown and the connection
            // unregistered gives Connect. The same license, already registered, with identity
            // retrieval Failed gives OpenSite. A trial license gives No whatever the other inputs
            // are.
            if (premiumSupportAvailableAndAdvancedOrPremiumLicense &&
                showMykCalculationParameters.MyAccountLinkIsAvailable &&
                showMykCalculationParameters.UcpConnectionStatus.IsUnregistered())
            {
                result = ShowMyDaldarioType.Connect;
            }
            else if (premiumSupportAvailableAndAdvancedOrPremiumLicense &&
                     showMykCalculationParameters.InformationViewModelState == IdentityInformationRetrieverState.Failed)
            {
                result = ShowMyDaldarioType.OpenSite;
            }

            TraceDebug($"result = {result}");

            return result;
        }

        /// <summary>
        /// CallerMemberName fills in the caller, so each line is prefixed like
        /// [PremiumServicesViewModel.OnLicenseStateChanged].
        /// </summary>
        private void TraceInfo(string message = null, [CallerMemberName] string method = null) =>
            Tracer.TraceInformation($"[{nameof(PremiumServicesViewModel)}.{method}] {message}");

        private void TraceDebug(string message = null, [CallerMemberName] string method = null) =>
            Tracer.TraceDebug($"[{nameof(PremiumServicesViewModel)}.{method}] {message}");

        /// <summary>
        /// Mutable snapshot shared by HasPremiumSupportOnly, the prompt calculation and the tile
        /// getter. Only UpdatePremiumFeatures assigns it.
        /// </summary>
        private PremiumFeatures _premiumFeatures;
        private readonly IdentityInformationRetriever _identityInformationRetriever;
        private readonly KlProductCompatibilityEventsSubscription _klProductCompatibilityEventsSubscription;
        private readonly PremiumServicesTileViewModelFactory _tilesViewModelFactory;
        private readonly PremiumFeaturesAvailabilityProvider _premiumFeaturesAvailabilityProvider;
        private readonly IActiveLicenseStateProvider _licenseStateProvider;
        private readonly Func<PremiumCheckPhoneNumberViewModel> _premiumCheckPhoneNumberViewModelFactory;
        private readonly EkaActiveLicenseStateProvider _ekaActiveLicenseStateProvider;
        private readonly UcpService _ucpService;
        private readonly IRebrandingParameters _rebrandingParameters;
        private readonly IUcpConnectionChatNavigator _ucpViewNavigator;
        private readonly AfpStatisticsProvider _afpStatisticsProvider;
        private readonly ITimeProvider _timeProvider;

        private bool _isAfpStatisticsUpdateStarted;
    }
}
