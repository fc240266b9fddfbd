/*
 * Turns license trial state, premium-feature availability and identity contact data into bindable
 * flags and commands for the premium support view. Activate subscribes to three provider events
 * and pulls the current state, and Deactivate removes the same handlers, so the two calls must be
 * paired. Each handler refreshes the stored flags through SetProperty, then raises change
 * notifications for the computed properties (prompt, footer, hint, trial state), which have no
 * backing field. The commands open the portal page, the account page, the live chat URL and the
 * help details, or start the connection chat.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.PremiumServices.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.UI.Shell.FeatureFlags;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Kis.UI.PremiumServices.ViewModel
{
    [UiEventStatistics]
    public sealed class PremiumServicesSupportViewModel : BaseViewModel
    {
        /// <summary>
        /// Raw availability value. The public HasPremiumSupport also requires the feature flag, but
        /// CalculateShowMykType reads this field directly, so the prompt ignores the flag.
        /// </summary>
        private bool _hasPremiumSupport;
        private bool _showContactsForSupport;
        private bool _hasPremiumSupportOnly;
        private bool _showLiveChatUrl;
        private PremiumSupportServicesInformation _contactInformation;

        private readonly ProductUrlProvider _urlProvider;
        private readonly EkaActiveLicenseStateProvider _ekaActiveLicenseStateProvider;
        private readonly IdentityInformationRetriever _identityInformationRetriever;
        private readonly PremiumFeaturesAvailabilityProvider _premiumFeaturesAvailabilityProvider;
        private readonly UcpService _ucpService;
        private readonly IRebrandingParameters _rebrandingParameters;
        private readonly IUcpConnectionChatNavigator _ucpViewNavigator;

        /// <summary>
        /// Every one of the eleven parameters is null-checked. viewNavigator,
        /// brinenoPortalRedirector, featureFlagsProvider and openUrlService are not stored; they
        /// are only captured in command lambdas or read once.
        /// </summary>
        public PremiumServicesSupportViewModel(
            PremiumFeaturesAvailabilityProvider premiumFeaturesAvailabilityProvider, 
            EkaActiveLicenseStateProvider ekaActiveLicenseStateProvider,
            IdentityInformationRetriever identityInformationRetriever,
            ProductUrlProvider urlProvider,
            ViewNavigator viewNavigator,
            UcpService ucpService,
            IRebrandingParameters rebrandingParameters,
            IUcpConnectionChatNavigator ucpViewNavigator,
            BrinenoPortalRedirector brinenoPortalRedirector,
            FeatureFlagsProvider featureFlagsProvider,
            IOpenUrlService openUrlService)
        {
            Guard.ArgumentIsNotNull(ekaActiveLicenseStateProvider);
            Guard.ArgumentIsNotNull(identityInformationRetriever);
            Guard.ArgumentIsNotNull(urlProvider);
            Guard.ArgumentIsNotNull(premiumFeaturesAvailabilityProvider);
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(ucpService);
            Guard.ArgumentIsNotNull(rebrandingParameters);
            Guard.ArgumentIsNotNull(ucpViewNavigator);
            Guard.ArgumentIsNotNull(brinenoPortalRedirector);
            Guard.ArgumentIsNotNull(featureFlagsProvider);
            Guard.ArgumentIsNotNull(openUrlService);
            _ekaActiveLicenseStateProvider = ekaActiveLicenseStateProvider;
            _identityInformationRetriever = identityInformationRetriever;
            _urlProvider = urlProvider;
            _premiumFeaturesAvailabilityProvider = premiumFeaturesAvailabilityProvider;
            _ucpService = ucpService;
            _rebrandingParameters = rebrandingParameters;
            _ucpViewNavigator = ucpViewNavigator;
            OpenMyDaldario = new NavigateExternalCommand(() => brinenoPortalRedirector.OpenIdentityLiteModePage(nameof(PremiumServicesViewModel)));
            // ContactInformation is assigned only here. The contact-change handler never reassigns
            // it and only re-reads its members.
            ContactInformation = _identityInformationRetriever.PremiumSupportServicesInformation;
            GoToAccountPage = new DelegateCommand(() => viewNavigator.ShowAccountPage(EmptyPurchaseScenario.Instance));
            HelpDialogDetailsCommand = new NavigateExternalCommand(HelpDialogDetails);
            ConnectMyDaldario = new DelegateCommand(ConnectMyDaldarioAction);
            // The lambda reads ContactInformation.LiveChatUrl when the command runs, not when it
            // is built.
            OpenLiveChatCommand = new NavigateExternalCommand(() => openUrlService.OpenUrl(ContactInformation.LiveChatUrl, EmptyPurchaseScenario.Instance));
            // The flag is read once. Because the HasPremiumSupport getter combines it, a false
            // flag hides every premium-support flag that depends on HasPremiumSupport, whatever
            // the provider reports.
            HasPremiumContactsInSupport = featureFlagsProvider.HasPremiumContactsInSupport;
        }

        /// <summary>
        /// UpdateTrialState runs UpdatePremiumFeatures first, so HasPremiumSupport is current
        /// before UpdateShowContactsForSupport reads it.
        /// </summary>
        public void Activate()
        {
            _ekaActiveLicenseStateProvider.LicenseChanged += UpdateTrialState;
            _identityInformationRetriever.OnContactsChanged += OnContactInformationChanged;
            _premiumFeaturesAvailabilityProvider.AvailabilityChanged += OnPremiumServicesAvailabilityChanged;
            UpdateTrialState();
            UpdateShowContactsForSupport();
        }

        /// <summary>
        /// Removes exactly the handlers that Activate added. Calling Activate twice without this in
        /// between would subscribe each handler twice.
        /// </summary>
        public void Deactivate()
        {
            _ekaActiveLicenseStateProvider.LicenseChanged -= UpdateTrialState;
            _identityInformationRetriever.OnContactsChanged -= OnContactInformationChanged;
            _premiumFeaturesAvailabilityProvider.AvailabilityChanged -= OnPremiumServicesAvailabilityChanged;
        }
        public ICommand OpenMyDaldario { get; }

        public ICommand GoToAccountPage { get; }

        public ICommand ConnectMyDaldario { get; }

        public ICommand OpenLiveChatCommand { get; }

        /// <summary>
        /// Recomputed on every read, so each state change must raise its notification explicitly.
        /// </summary>
        public ShowMyDaldarioType ShowMyDaldarioPrompt => CalculateShowMykType();

        /// <summary>
        /// Example: with premium support, no trial, prompt No and no live chat, the footer is
        /// hidden. The same state during a trial, or with prompt Connect, shows it.
        /// </summary>
        public bool ShowFooter => HasPremiumSupport && 
                                  ((TrialState != TrialState.None || ShowMyDaldarioPrompt == ShowMyDaldarioType.Connect || ShowMyDaldarioPrompt == ShowMyDaldarioType.OpenSite) || ShowLiveChatUrl);

        public bool HasPremiumContactsInSupport { get; }

        public bool HasPremiumSupport
        {
            get => _hasPremiumSupport && HasPremiumContactsInSupport;
            private set => SetProperty(ref _hasPremiumSupport, value);
        }

        public bool HasPremiumSupportOnly
        {
            get => _hasPremiumSupportOnly;
            private set => SetProperty(ref _hasPremiumSupportOnly, value);
        }

        public bool ShowContactsForSupport
        {
            get => _showContactsForSupport;
            private set => SetProperty(ref _showContactsForSupport, value);
        }

        public bool ShowLiveChatUrl
        {
            get => _showLiveChatUrl;
            private set => SetProperty(ref _showLiveChatUrl, value);
        }

        public bool ShowPremiumLicenseHint =>
            HasPremiumSupport && TrialState == TrialState.None;

        /// <summary>
        /// Opt-out wins over trial. Both flags true gives PostTrial, only IsTrial gives Trial, and
        /// neither gives None.
        /// </summary>
        public TrialState TrialState => !IsTrial && !IsTrialOptOut ? TrialState.None : IsTrialOptOut ? TrialState.PostTrial : TrialState.Trial;

        public PremiumSupportDescriptionType PremiumSupportDescriptionType
        {
            get
            {
                // Two booleans pick one of four layouts. For example, support-only with no phone
                // gives Compact_NoPhone.
                return HasPremiumSupportOnly
                    ? (ContactInformation.IsNoPhone
                        ? PremiumSupportDescriptionType.Compact_NoPhone
                        : PremiumSupportDescriptionType.Compact)
                    : (ContactInformation.IsNoPhone
                        ? PremiumSupportDescriptionType.Default_NoPhone
                        : PremiumSupportDescriptionType.Default);
            }
        }

        public PremiumSupportServicesInformation ContactInformation
        {
            get => _contactInformation;
            private set => SetProperty(ref _contactInformation, value);
        }
        public ICommand HelpDialogDetailsCommand { get; }
        private bool IsTrial => _ekaActiveLicenseStateProvider.IsTrial;
        private bool IsTrialOptOut => _ekaActiveLicenseStateProvider.IsTrialOptOut;

        /// <summary>
        /// ShowFooter is not raised here because UpdateShowContactsForSupport already raises it.
        /// </summary>
        private void OnContactInformationChanged(IdentityInformationRetrieverState state)
        {
            UpdateShowContactsForSupport();
            RaisePropertyChanged(nameof(PremiumSupportDescriptionType));
            RaisePropertyChanged(nameof(ShowMyDaldarioPrompt));
        }

        /// <summary>
        /// Refreshes availability first so that the notifications raised afterwards read updated
        /// values.
        /// </summary>
        private void OnPremiumServicesAvailabilityChanged(object a, EventArgs _)
        {
            UpdatePremiumFeatures();
            RaisePropertyChanged(nameof(ShowMyDaldarioPrompt));
            RaisePropertyChanged(nameof(ShowFooter));
            RaisePropertyChanged(nameof(ShowPremiumLicenseHint));
        }

        /// <summary>
        /// Also the LicenseChanged handler. It refreshes availability, asks the retriever to reload
        /// identity data (whose changes arrive through OnContactsChanged), then notifies everything
        /// that depends on the trial flags.
        /// </summary>
        private void UpdateTrialState()
        {
            UpdatePremiumFeatures();
            _identityInformationRetriever.UpdateIdentityInformation();
            RaisePropertyChanged(nameof(ShowMyDaldarioPrompt));
            RaisePropertyChanged(nameof(TrialState));
            RaisePropertyChanged(nameof(ShowPremiumLicenseHint));
            RaisePropertyChanged(nameof(ShowMyDaldarioPrompt));
            RaisePropertyChanged(nameof(ShowFooter));
        }

        /// <summary>
        /// SetProperty raises a notification only when the stored value changes.
        /// </summary>
        private void UpdatePremiumFeatures()
        {
            var premiumFeatures = _premiumFeaturesAvailabilityProvider.GetAvailability();
            HasPremiumSupport = premiumFeatures.HasPremiumSupport;
            HasPremiumSupportOnly = premiumFeatures.HasPremiumSupportOnly;
        }

        private void UpdateShowContactsForSupport()
        {
            var state = _identityInformationRetriever.State;
            // Needs premium support and no trial. While Loading or Succeeded, contacts show even
            // when the list is empty. In any other state except Failed they show only when at
            // least one contact exists. Failed always hides them.
            ShowContactsForSupport = HasPremiumSupport && TrialState == TrialState.None &&
                ( state is IdentityInformationRetrieverState.Loading or IdentityInformationRetrieverState.Succeeded
                  || state != IdentityInformationRetrieverState.Failed && ContactInformation.Contacts.Count > 0);

            // Needs a finished successful load and a URL that is not blank. Loading is not enough
            // here, unlike for contacts.
            ShowLiveChatUrl = HasPremiumSupport && TrialState == TrialState.None &&
                              state == IdentityInformationRetrieverState.Succeeded && ContactInformation.LiveChatUrl.IsNotNullOrWhiteSpace();

            // These are raised again even though the setters notify, so ShowFooter, which depends
            // on ShowLiveChatUrl, is refreshed alongside.
            RaisePropertyChanged(nameof(ShowContactsForSupport));
            RaisePropertyChanged(nameof(ShowLiveChatUrl));
            RaisePropertyChanged(nameof(ShowFooter));
        }

        /// <summary>
        /// Connect takes precedence. A licensed, non-trial user with an unregistered connection and
        /// a visible account link gets Connect; otherwise a Failed identity load gives OpenSite;
        /// everything else gives No.
        /// </summary>
        private ShowMyDaldarioType CalculateShowMykType()
        {
            var showType = ShowMyDaldarioType.No;
            var workWithLicense = _hasPremiumSupport && !IsTrial && !IsTrialOptOut;

            if (workWithLicense && !_rebrandingParameters.ShouldHideMyAccountLink && 
                 _ucpService.UcpConnectionStatus.IsUnregistered())
            {
                showType = ShowMyDaldarioType.Connect;
            }
            else if (workWithLicense && _identityInformationRetriever.State == IdentityInformationRetrieverState.Failed)
            {
                showType = ShowMyDaldarioType.OpenSite;
            }

            return showType;
        }   
        
        private void ConnectMyDaldarioAction()
        {
            // The command itself stays executable, so this assertion is the only check that the
            // account link may be shown.
            Guard.Assert(!_rebrandingParameters.ShouldHideMyAccountLink, "My Daldario functionality is unavailable.");

            // When the navigator invokes the callback, it re-raises the prompt and footer so the
            // view rereads the connection status.
            _ucpViewNavigator.ShowUcpConnectionChatViaPremiumServices(() =>
            {
                RaisePropertyChanged(nameof(ShowMyDaldarioPrompt));
                RaisePropertyChanged(nameof(ShowFooter));
            });
        }

        private void HelpDialogDetails()
        {
            // The URL is fetched on each invocation, and the browser launch is not awaited.
            var url = _urlProvider.PremiumSupportHelpDialogDetails();
            WebBrowserLauncher.OpenInDefaultBrowserAsync(url);
        }
    }
    
}
