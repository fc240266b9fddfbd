/*
 * A chat message view model that asks for an email to check whether an account exists, and offers
 * single sign-on through several identity providers plus license activation, skip, back and cancel
 * actions. Actions record a CheckAccountMessageState in State and then invoke a callback or a
 * command supplied through the base class, so the host can tell which choice ended the step.
 * Provider flags come from the SSO options provider: OnActivate subscribes to its change event and
 * refreshes once, OnDeactivate unsubscribes, and each refresh runs on the UI thread. Email edits
 * trigger validation and a re-check of the check command's enabled state, also on the UI thread.
 */
using NorveVia.Kis.UI.Ucp.Chat.Customization;
using NorveVia.Kis.UI.Ucp.Chat.Customization.ViewModel;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.FeatureFlags;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Localization;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Core.Services.SingleSignOn;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration.AlternateFlow
{
    [UiEventStatistics]
    public class CheckAccountMessageItem : UcpMessageWithCustomizedCommands, ICommandTechnicalIdModifier
    {
        #region Private Fields

        /// <summary>
        /// Set only by ValidateEmail; true when the email is neither valid nor empty, so an
        /// untouched empty field is not shown as malformed.
        /// </summary>
        private bool _isEmailMalformed;
        private Action<IdentityProviderId> _onSingleSignOn;

        /// <summary>
        /// Each Available flag means the provider appears in the option list taken at the last
        /// refresh.
        /// </summary>
        private bool _isSingleSignOnWithAppleAvailable;
        private bool _isSingleSignOnWithGoogleAvailable;
        private bool _isSingleSignOnWithFacebookAvailable;
        private bool _isSingleSignOnWithYandexAvailable;
        private bool _isSingleSignOnWithVkAvailable;
        private bool _isSingleSignOnWithWeChatAvailable;
        private bool _isSingleSignOnWithWeiboAvailable;
        private bool _isShowAllAuthenticationMethodsLinkVisible;

        /// <summary>
        /// Each Restricted flag is true when the provider is missing from the list or its entry is
        /// not marked available; choosing such a provider opens a help page instead of starting
        /// sign-on.
        /// </summary>
        private bool _isSingleSignOnWithAppleRestricted;
        private bool _isSingleSignOnWithGoogleRestricted;
        private bool _isSingleSignOnWithFacebookRestricted;
        private bool _isSingleSignOnWithYandexRestricted;
        private bool _isSingleSignOnWithVkRestricted;
        private bool _isSingleSignOnWithWeChatRestricted;
        private bool _isSingleSignOnWithWeiboRestricted;

        private readonly FeatureFlagsProvider _featureFlagsProvider;
        private readonly ISsoOptionsProvider _ssoOptionsProvider;
        private readonly UcpRegistrationContext _context;
        private readonly BaseTemplateUrlResolver _templateUrlResolver;
        private readonly ISsoOptionsAvailabilityProvider _ssoOptionsAvailabilityProvider;

        private readonly DelegateCommand<IdentityProviderId?> _singleSignOnCommand;
        private readonly DelegateCommand _checkAccountExistenceCommand;
        /// <summary>
        /// Snapshot of the provider options from the last refresh. It starts empty, so until the
        /// first refresh every provider reads as not listed and restricted.
        /// </summary>
        private List<UiSsoProviderOption> _ssoProvidersOptions = new();
        /// <summary>
        /// Explicitly starts at Active; without this initializer the default would be
        /// ActivateLicense, the enum's first member.
        /// </summary>
        private CheckAccountMessageState _state = CheckAccountMessageState.Active;

        #endregion Private Fields

        #region Constructor

        public CheckAccountMessageItem(
            ProductType productType,
            UcpRegistrationScenario scenario,
            FeatureFlagsProvider featureFlagsProvider,
            ISsoOptionsProvider ssoOptionsProvider,
            UcpRegistrationContext context,
            BaseTemplateUrlResolver templateUrlResolver,
            Func<EmailViewModel> emailViewModelFactory,
            IReadOnlyList<SupportedCommand> commands,
            ISsoOptionsAvailabilityProvider ssoOptionsAvailabilityProvider)
            : base(commands)
        {
            _featureFlagsProvider = featureFlagsProvider.EnsureArgumentIsNotNull(nameof(featureFlagsProvider));
            _ssoOptionsProvider = ssoOptionsProvider.EnsureArgumentIsNotNull(nameof(ssoOptionsProvider));
            _context = context.EnsureArgumentIsNotNull(nameof(context));
            _templateUrlResolver = templateUrlResolver.EnsureArgumentIsNotNull(nameof(templateUrlResolver));
            _ssoOptionsAvailabilityProvider = ssoOptionsAvailabilityProvider.EnsureArgumentIsNotNull(nameof(ssoOptionsAvailabilityProvider));
            // The factory is invoked once here, so this item keeps one EmailViewModel instance for
            // its whole life.
            EmailViewModel = emailViewModelFactory.EnsureArgumentIsNotNull(nameof(emailViewModelFactory)).Invoke();

            ProductType = productType;
            Scenario = scenario;
            IsCorporateForm = productType.IsZennonix();

            // Computed once from the current locale at construction: true for any locale that is
            // not Russian.
            IsSingleSignOnWithYandexGlobal = !CurrentLocale.IsRu();

            // The sign-on command has no can-execute predicate; the OnSingleSignOn setter still
            // raises CanExecuteChanged for it.
            _singleSignOnCommand = new DelegateCommand<IdentityProviderId?>(SingleSignOn);
            // Enabled only when the email is non-blank and valid; for example, an email of only
            // spaces keeps the command disabled whatever IsValid says.
            _checkAccountExistenceCommand = new DelegateCommand(CheckAccountExistence, () => !string.IsNullOrWhiteSpace(EmailViewModel.Email) && EmailViewModel.IsValid);
            EmailViewModel.PropertyChanged += (_, e) =>
            {
                // A null or empty PropertyName signals that all properties changed, so it also
                // triggers revalidation.
                if (e.PropertyName == nameof(EmailViewModel.Email) || string.IsNullOrEmpty(e.PropertyName))
                {
                    // Validation and the enabled-state refresh are posted to the UI thread, so
                    // they may run after the handler returns.
                    Executers.InUiAsync(() =>
                    {
                        ValidateEmail();
                        _checkAccountExistenceCommand.RaiseCanExecuteChanged();
                    });
                }
            };

            // Each of the four commands sets State to its matching value and then runs the
            // base-class command with the same id.
            ActivateLicenseCommand = BuildSupportedCommand(SupportedCommandId.ActivateLicense, CheckAccountMessageState.ActivateLicense);
            SkipCommand = BuildSupportedCommand(SupportedCommandId.Skip, CheckAccountMessageState.Skip);
            BackCommand = BuildSupportedCommand(SupportedCommandId.Back, CheckAccountMessageState.Back);
            CancelCommand = BuildSupportedCommand(SupportedCommandId.Cancel, CheckAccountMessageState.Cancel);
        }

        #endregion Constructor

        #region Public Properties

        public bool IsCorporateForm { get; }

        public EmailViewModel EmailViewModel { get; }

        public bool IsEmailMalformed
        {
            get => _isEmailMalformed;
            private set
            {
                if (_isEmailMalformed != value)
                {
                    _isEmailMalformed = value;
                    RaisePropertyChanged(nameof(IsEmailMalformed));
                }
            }
        }

        public ICommand SingleSignOnCommand => _singleSignOnCommand;

        public ICommand CheckAccountExistenceCommand => _checkAccountExistenceCommand;

        public ICommand ActivateLicenseCommand { get; }

        public ICommand SkipCommand { get; }

        public ICommand BackCommand { get; }

        public ICommand CancelCommand { get; }

        /// <summary>
        /// Computed from the commands' CanExecute on every read.
        /// </summary>
        public bool CanActivateLicense => ActivateLicenseCommand.CanExecute(null);

        public bool CanSkip => SkipCommand.CanExecute(null);

        public bool CanBack => BackCommand.CanExecute(null);

        public bool CanCancel => CancelCommand.CanExecute(null);

        /// <summary>
        /// True only when the feature flag is on, at least one provider flag or the all-methods
        /// link is set, and a handler is attached; the refresh and the OnSingleSignOn setter raise
        /// its change notification because it has no backing field.
        /// </summary>
        public bool IsSingleSignOnAvailable => IsSingleSignOnEnabled && IsAnySingleSignOnIdentityProviderAvailable && OnSingleSignOn != null;

        public bool IsSingleSignOnWithAppleAvailable
        {
            get => _isSingleSignOnWithAppleAvailable;
            private set => SetProperty(ref _isSingleSignOnWithAppleAvailable, value);
        }

        public bool IsSingleSignOnWithGoogleAvailable
        {
            get => _isSingleSignOnWithGoogleAvailable;
            private set => SetProperty(ref _isSingleSignOnWithGoogleAvailable, value);
        }

        public bool IsSingleSignOnWithFacebookAvailable
        {
            get => _isSingleSignOnWithFacebookAvailable;
            private set => SetProperty(ref _isSingleSignOnWithFacebookAvailable, value);
        }

        public bool IsSingleSignOnWithYandexAvailable
        {
            get => _isSingleSignOnWithYandexAvailable;
            private set => SetProperty(ref _isSingleSignOnWithYandexAvailable, value);
        }

        public bool IsSingleSignOnWithVkAvailable
        {
            get => _isSingleSignOnWithVkAvailable;
            private set => SetProperty(ref _isSingleSignOnWithVkAvailable, value);
        }

        public bool IsSingleSignOnWithWeChatAvailable
        {
            get => _isSingleSignOnWithWeChatAvailable;
            private set => SetProperty(ref _isSingleSignOnWithWeChatAvailable, value);
        }

        public bool IsSingleSignOnWithWeiboAvailable
        {
            get => false;
            private set => SetProperty(ref _isSingleSignOnWithWeiboAvailable, value);
        }

        public bool IsSingleSignOnWithAppleRestricted
        {
            get => _isSingleSignOnWithAppleRestricted;
            private set => SetProperty(ref _isSingleSignOnWithAppleRestricted, value);
        }

        public bool IsSingleSignOnWithGoogleRestricted
        {
            get => _isSingleSignOnWithGoogleRestricted;
            private set => SetProperty(ref _isSingleSignOnWithGoogleRestricted, value);
        }

        public bool IsSingleSignOnWithFacebookRestricted
        {
            get => _isSingleSignOnWithFacebookRestricted;
            private set => SetProperty(ref _isSingleSignOnWithFacebookRestricted, value);
        }

        public bool IsSingleSignOnWithYandexRestricted
        {
            get => _isSingleSignOnWithYandexRestricted;
            private set => SetProperty(ref _isSingleSignOnWithYandexRestricted, value);
        }

        public bool IsSingleSignOnWithVkRestricted
        {
            get => _isSingleSignOnWithVkRestricted;
            private set => SetProperty(ref _isSingleSignOnWithVkRestricted, value);
        }

        public bool IsSingleSignOnWithWeChatRestricted
        {
            get => _isSingleSignOnWithWeChatRestricted;
            private set => SetProperty(ref _isSingleSignOnWithWeChatRestricted, value);
        }

        public bool IsSingleSignOnWithWeiboRestricted
        {
            get => _isSingleSignOnWithWeiboRestricted;
            private set => SetProperty(ref _isSingleSignOnWithWeiboRestricted, value);
        }

        /// <summary>
        /// Set when the option list holds the AllAuthenticationMethods entry; it also counts toward
        /// IsAnySingleSignOnIdentityProviderAvailable.
        /// </summary>
        public bool IsShowAllAuthenticationMethodsLinkVisible
        {
            get => _isShowAllAuthenticationMethodsLinkVisible;
            private set => SetProperty(ref _isShowAllAuthenticationMethodsLinkVisible, value);
        }

        public bool IsSingleSignOnWithYandexGlobal { get; }

        public ProductType ProductType { get; }

        /// <summary>
        /// Changed only by the action handlers in this class; raises PropertyChanged only when the
        /// value actually differs.
        /// </summary>
        public CheckAccountMessageState State
        {
            get => _state;
            private set
            {
                if (_state != value)
                {
                    _state = value;
                    RaisePropertyChanged(nameof(State));
                }
            }
        }

        /// <summary>
        /// Compares by reference against BackCommand, so only Back gets the scenario appended to
        /// its technical ID; other commands leave the builder untouched.
        /// </summary>
        public void ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
        {
            if (command.Command == BackCommand)
            {
                builder.AppendCommandTypeEnum(Scenario);
            }
        }

        #endregion Public Properties

        #region Protected Methods

        /// <summary>
        /// Subscribes before the first refresh, so a provider change raised right after activation
        /// is still picked up.
        /// </summary>
        protected override void OnActivate()
        {
            _ssoOptionsProvider.AvailableSsoProvidersChanged += UpdateAvailableSsoProvidersAsync;
            UpdateAvailableSsoProvidersAsync();
        }

        /// <summary>
        /// Only unsubscribes; a refresh already posted to the UI thread can still run after
        /// deactivation.
        /// </summary>
        protected override void OnDeactivate()
        {
            _ssoOptionsProvider.AvailableSsoProvidersChanged -= UpdateAvailableSsoProvidersAsync;
        }

        #endregion Protected Methods

        #region Internal Properties

        /// <summary>
        /// Any assignment, null included, re-raises IsSingleSignOnAvailable and the sign-on
        /// command's CanExecuteChanged, since availability depends on a handler being attached.
        /// </summary>
        internal Action<IdentityProviderId> OnSingleSignOn
        {
            get => _onSingleSignOn;
            set
            {
                _onSingleSignOn = value;
                RaisePropertyChanged(nameof(IsSingleSignOnAvailable));
                _singleSignOnCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Invoked after State becomes ValidEmailEntered; if null, only State changes.
        /// </summary>
        internal Action OnCheckAccountExistence { get; set; }

        #endregion Internal Properties

        /// <summary>
        /// Read live from the feature flags on each access; nothing here raises change
        /// notifications when the flag changes.
        /// </summary>
        public bool IsSingleSignOnEnabled => _featureFlagsProvider.IsSingleSignOnEnabled;

        private bool IsAnySingleSignOnIdentityProviderAvailable
        {
            get => IsSingleSignOnWithAppleAvailable || IsSingleSignOnWithGoogleAvailable || IsSingleSignOnWithFacebookAvailable || IsSingleSignOnWithYandexAvailable
                    || IsSingleSignOnWithVkAvailable || IsSingleSignOnWithWeChatAvailable || IsSingleSignOnWithWeiboAvailable || IsShowAllAuthenticationMethodsLinkVisible;
        }

        #region Private Methods

        /// <summary>
        /// Returns at once and posts the work to the UI thread. Both flag sets are derived from one
        /// ToList copy, so they agree with each other. Example: options Google (available) and
        /// Apple (not available) give Google listed and not restricted, Apple listed but
        /// restricted, and Yandex neither listed nor available, so restricted.
        /// </summary>
        private void UpdateAvailableSsoProvidersAsync()
        {
            Executers.InUiAsync(() =>
            {
                _ssoProvidersOptions = _ssoOptionsProvider.AvailableSsoProviders.ToList();
                IsSingleSignOnWithAppleAvailable = IsProviderInList(IdentityProviderId.Apple);
                IsSingleSignOnWithGoogleAvailable = IsProviderInList(IdentityProviderId.Google);
                IsSingleSignOnWithFacebookAvailable = IsProviderInList(IdentityProviderId.Facebook);
                IsSingleSignOnWithYandexAvailable = IsProviderInList(IdentityProviderId.Yandex);
                IsSingleSignOnWithVkAvailable = IsProviderInList(IdentityProviderId.VK);
                IsSingleSignOnWithWeChatAvailable = IsProviderInList(IdentityProviderId.WeChat);
                IsSingleSignOnWithWeiboAvailable = IsProviderInList(IdentityProviderId.Weibo);
                IsShowAllAuthenticationMethodsLinkVisible = IsProviderInList(IdentityProviderId.AllAuthenticationMethods);

                IsSingleSignOnWithAppleRestricted = !IsProviderAvailable(IdentityProviderId.Apple);
                IsSingleSignOnWithGoogleRestricted = !IsProviderAvailable(IdentityProviderId.Google);
                IsSingleSignOnWithFacebookRestricted = !IsProviderAvailable(IdentityProviderId.Facebook);
                IsSingleSignOnWithYandexRestricted = !IsProviderAvailable(IdentityProviderId.Yandex);
                IsSingleSignOnWithVkRestricted = !IsProviderAvailable(IdentityProviderId.VK);
                IsSingleSignOnWithWeChatRestricted = !IsProviderAvailable(IdentityProviderId.WeChat);
                IsSingleSignOnWithWeiboRestricted = !IsProviderAvailable(IdentityProviderId.Weibo);

                // IsSingleSignOnAvailable is computed from the flags just set, so it needs an
                // explicit notification here.
                RaisePropertyChanged(nameof(IsSingleSignOnAvailable));
                // Logs every provider's pair of flags plus the feature flag and link visibility
                // after each refresh.
                Tracer.TraceInformation($"SingleSignOn parameters: " +
                                           $"Apple: [Available={IsSingleSignOnWithAppleAvailable}, Restricted={IsSingleSignOnWithAppleRestricted}], " +
                                           $"Google: [Available={IsSingleSignOnWithGoogleAvailable}, Restricted={IsSingleSignOnWithGoogleRestricted}], " +
                                           $"Facebook: [Available={IsSingleSignOnWithFacebookAvailable}, Restricted={IsSingleSignOnWithFacebookRestricted}], " +
                                           $"Yandex: [Available={IsSingleSignOnWithYandexAvailable}, Restricted={IsSingleSignOnWithYandexRestricted}], " +
                                           $"Vk: [Available={IsSingleSignOnWithVkAvailable}, Restricted={IsSingleSignOnWithVkRestricted}], " +
                                           $"WeChat: [Available={IsSingleSignOnWithWeChatAvailable}, Restricted={IsSingleSignOnWithWeChatRestricted}], " +
                                           $"Weibo: [Available={IsSingleSignOnWithWeiboAvailable}, Restricted={IsSingleSignOnWithWeiboRestricted}], " +
                                           $"IsEnabled={IsSingleSignOnEnabled}, " +
                                           $"AllAuthenticationMethods link visible={IsShowAllAuthenticationMethodsLinkVisible}");
            });
        }

        /// <summary>
        /// Any matching entry counts, whatever its IsAvailable value.
        /// </summary>
        private bool IsProviderInList(IdentityProviderId id)
        {
            return _ssoProvidersOptions.Any(opt => opt.Provider == id);
        }

        private bool IsProviderAvailable(IdentityProviderId id)
        {
            // The first matching entry decides; a provider absent from the list yields false, and
            // later duplicate entries are ignored.
            return _ssoProvidersOptions.FirstOrDefault(opt => opt.Provider == id)?.IsAvailable ?? false;
        }

        private void SingleSignOn(IdentityProviderId? identityProviderId)
        {
            // The parameter is nullable because the command takes a nullable id; this guard runs
            // before .Value is read.
            identityProviderId.ArgumentIsNotNull(nameof(identityProviderId));

            // An available provider moves State to SingleSignOn and hands the id to the callback;
            // otherwise a help page opens and State is left unchanged.
            if (IsProviderAvailable(identityProviderId.Value))
            {
                State = CheckAccountMessageState.SingleSignOn;
                OnSingleSignOn?.Invoke(identityProviderId.Value);
            }
            else
            {
                // The enum member's name from ToString is the key used for the help URL lookup.
                _context.OpenUrlService.TryOpenUrl(GetPortalUrl(identityProviderId.Value.ToString()));
            }
        }

        /// <summary>
        /// Prefers the provider's configured help URL, resolved as a template; when it is null or
        /// empty, logs a warning and falls back to the product's portal link for that provider.
        /// </summary>
        private string GetPortalUrl(string provider)
        {
            var providerHelpLink = _ssoOptionsAvailabilityProvider.GetHelpUrl(provider);
            if (string.IsNullOrEmpty(providerHelpLink))
            {
                Tracer.TraceWarning($"HelpUrl is not set for SSO provider '{provider}'");
                return _context.ProductUrlProvider.SsoProviderPortalLink(provider);
            }

            return _templateUrlResolver.ResolveUrl(providerHelpLink);
        }

        /// <summary>
        /// Validate runs first so IsValidOrEmpty reflects the current email.
        /// </summary>
        private void ValidateEmail()
        {
            EmailViewModel.Validate();
            IsEmailMalformed = !EmailViewModel.IsValidOrEmpty;
        }

        /// <summary>
        /// Sets State before invoking the callback, so the handler already sees ValidEmailEntered.
        /// </summary>
        private void CheckAccountExistence()
        {
            Tracer.TraceInformation("Check account existence");
            State = CheckAccountMessageState.ValidEmailEntered;
            OnCheckAccountExistence?.Invoke();
        }

        /// <summary>
        /// The base-class command is looked up on each execution; if none exists for the id,
        /// nothing runs and State stays unchanged. CanExecute defers to the base class for the same
        /// id.
        /// </summary>
        private ICommand BuildSupportedCommand(SupportedCommandId commandId, CheckAccountMessageState state)
        {
            return new DelegateCommand(() =>
            {
                var command = GetSupportedCommand(commandId);
                if (command != null)
                {
                    State = state;
                    command.Execute(null);
                }
            }, () => CanExecute(commandId));
        }

        #endregion Private Methods

        #region Public Enums

        /// <summary>
        /// ActivateLicense has the value 0, so it is the default for uninitialized values of this
        /// enum.
        /// </summary>
        public enum CheckAccountMessageState
        {
            ActivateLicense,
            Active,
            SingleSignOn,
            Skip,
            ValidEmailEntered,
            Back,
            Cancel
        }

        #endregion Public Enums
    }
}
