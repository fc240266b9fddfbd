/*
 * A chat message item that lets the user start authentication in one of three ways: entering a
 * valid email (MainCommand), picking a single sign-on identity provider, or running one of the
 * supported commands (activate license, skip, back, cancel). Each command records the chosen stage
 * in _state before it hands off to the authorization handler or to the supported command. While
 * active, the item listens for email changes and for changes to the SSO provider list. Provider
 * updates are applied on the UI thread and become per-provider Available and Restricted flags,
 * which drive the view and decide whether the SSO command can run. A provider that is listed but
 * not usable opens a help or portal page instead of starting SSO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows.Threading;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Ucp.Chat.Customization;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.FeatureFlags;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Localization;
using Engine = NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Core.Services.SingleSignOn;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Validation.Email;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration
{
	[UiEventStatistics]
	public abstract class StartAuthenticationMessageItem : UcpMessageWithCustomizedCommands, ICommandTechnicalIdModifier
	{
		#region StartAuthenticationStage
		/// <summary>
		/// Records the route the user took out of this message; Active is the starting value,
		/// before any command has run.
		/// </summary>
		private enum StartAuthenticationStage
		{
			Active,
			ActivateLicense,
			SingleSignOn,
			Skip,
			ValidEmailEntered,
			Back,
			Cancel,
		}
		#endregion

		#region Fields
		/// <summary>
		/// Each command overwrites this just before it delegates, so it holds the last choice made.
		/// </summary>
		private StartAuthenticationStage _state = StartAuthenticationStage.Active;

		/// <summary>
		/// Available flags are true when the provider appears in the options list at all, whatever
		/// its IsAvailable value.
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
		/// Restricted flags are true when the provider's entry is missing or its IsAvailable is
		/// false. A provider absent from the list is therefore both not available and restricted.
		/// </summary>
		private bool _isSingleSignOnWithAppleRestricted;
		private bool _isSingleSignOnWithGoogleRestricted;
		private bool _isSingleSignOnWithFacebookRestricted;
		private bool _isSingleSignOnWithYandexRestricted;
		private bool _isSingleSignOnWithVkRestricted;
		private bool _isSingleSignOnWithWeChatRestricted;
		private bool _isSingleSignOnWithWeiboRestricted;

		/// <summary>
		/// A snapshot of the provider's options, replaced as a whole on each update. It is empty
		/// until the first update, so every lookup before then reports not available and
		/// restricted.
		/// </summary>
		private List<UiSsoProviderOption> _ssoProvidersOptions = [];
		/// <summary>
		/// The last validation result reported through EmailChanged. MainCommand's can-execute
		/// reads this value instead of validating again.
		/// </summary>
		private EmailValidationError _enteredEmailValidationResult;

		private readonly DelegateCommand<IdentityProviderId?> _singleSignOnCommand;
		private readonly DelegateCommand _mainCommand;
		private readonly UcpConnectionContext _ucpConnectionContext;
		private readonly FeatureFlagsProvider _featureFlagsProvider;
		private readonly ISsoOptionsProvider _ssoOptionsProvider;
		private readonly ISsoOptionsAvailabilityProvider _ssoOptionsAvailabilityProvider;
		#endregion

		#region Ctor
		protected StartAuthenticationMessageItem(
			UcpRegistrationScenario scenario,
			IReadOnlyList<SupportedCommand> commands,
			UcpConnectionContext ucpConnectionContext,
			IStartAuthorizationHandler startAuthorizationHandler,
			FeatureFlagsProvider featureFlagsProvider,
			ISsoOptionsProvider ssoOptionsProvider,
			ISsoOptionsAvailabilityProvider ssoOptionsAvailabilityProvider,
			EmailViewModel emailViewModel) : base(commands, scenario)
		{
			// The handler is only null-checked and captured by the command lambdas below; it is
			// not kept in a field.
			Guard.ArgumentIsNotNull(startAuthorizationHandler, nameof(startAuthorizationHandler));
			_ucpConnectionContext = Guard.EnsureArgumentIsNotNull(ucpConnectionContext, nameof(ucpConnectionContext));
			_featureFlagsProvider = Guard.EnsureArgumentIsNotNull(featureFlagsProvider, nameof(featureFlagsProvider));
			_ssoOptionsProvider = Guard.EnsureArgumentIsNotNull(ssoOptionsProvider, nameof(ssoOptionsProvider));
			_ssoOptionsAvailabilityProvider = Guard.EnsureArgumentIsNotNull(ssoOptionsAvailabilityProvider, nameof(ssoOptionsAvailabilityProvider));
			EmailViewModel = emailViewModel;
			// Seeded from the view model so MainCommand's state is correct before the first
			// EmailChanged event arrives.
			_enteredEmailValidationResult = EmailViewModel.EmailValidationResult;
			IsCorporateForm = _ucpConnectionContext.ProductType.IsZennonix();
			// True for any locale other than Russian. It is read once at construction and does not
			// follow later locale changes.
			IsSingleSignOnWithYandexGlobal = !Engine.CurrentLocale.IsRu();
			_mainCommand = new DelegateCommand(() =>
			{
				// The assert relies on the can-execute gate below. The stage is set before
				// StartAuthorization, so it is already recorded if the handler reacts
				// synchronously.
				Guard.Assert(EmailViewModel.IsValid);
				_state = StartAuthenticationStage.ValidEmailEntered;
				startAuthorizationHandler.StartAuthorization(EmailViewModel);
			}, () => !string.IsNullOrWhiteSpace(EmailViewModel.Email) && _enteredEmailValidationResult == EmailValidationError.Ok);
			_singleSignOnCommand = new DelegateCommand<IdentityProviderId?>(identityProviderId =>
				{
					// The can-execute check already guarantees a value. Enum.IsDefined there
					// rejects integers cast to IdentityProviderId that name no member.
					Guard.Assert(identityProviderId.HasValue);
					var id = identityProviderId.Value;
					// A listed provider with IsAvailable true starts SSO. A restricted or missing
					// provider opens its help page instead, with the enum member name passed as
					// the provider string.
					if (IsProviderAvailable(id))
					{
						_state = StartAuthenticationStage.SingleSignOn;
						startAuthorizationHandler.StartAuthorizationWithSSO(id);
					}
					else
					{
						_ucpConnectionContext.OpenUrlService.TryOpenUrl(GetPortalUrl($"{id}"));
					}
				},
				providerId => IsSingleSignOnAvailable
					&& providerId.HasValue
					&& Enum.IsDefined(providerId.Value));

			// Local factory for the four supported commands. If the command is not found at
			// execution time, nothing happens and _state is left unchanged.
			ICommand CreateRegistrationSupportedCommand(SupportedCommandId commandId, StartAuthenticationStage state) =>
				new DelegateCommand(() =>
				{
					var command = GetSupportedCommand(commandId);
					if (command == null)
						return;

					_state = state;
					command.Execute(null);
				}, () => CanExecute(commandId));

			ActivateLicenseCommand = CreateRegistrationSupportedCommand(SupportedCommandId.ActivateLicense, StartAuthenticationStage.ActivateLicense);
			SkipCommand = CreateRegistrationSupportedCommand(SupportedCommandId.Skip, StartAuthenticationStage.Skip);
			BackCommand = CreateRegistrationSupportedCommand(SupportedCommandId.Back, StartAuthenticationStage.Back);
			CancelCommand = CreateRegistrationSupportedCommand(SupportedCommandId.Cancel, StartAuthenticationStage.Cancel);
		}
		#endregion

		#region Public properties
		public bool IsCorporateForm { get; }
		public EmailViewModel EmailViewModel { get; }
		public ICommand SingleSignOnCommand => _singleSignOnCommand;
		public ICommand MainCommand => _mainCommand;
		public ICommand ActivateLicenseCommand { get; }
		public ICommand SkipCommand { get; }
		public ICommand BackCommand { get; }
		public ICommand CancelCommand { get; }
		/// <summary>
		/// These evaluate the commands' can-execute on every read; no change notification is raised
		/// for them here.
		/// </summary>
		public bool CanActivateLicense => ActivateLicenseCommand.CanExecute(null);
		public bool CanSkip => SkipCommand.CanExecute(null);
		public bool CanBack => BackCommand.CanExecute(null);
		public bool CanCancel => CancelCommand.CanExecute(null);
		/// <summary>
		/// Needs both the feature flag and at least one provider flag; a visible show-all-methods
		/// link counts as a provider.
		/// </summary>
		public bool IsSingleSignOnAvailable => IsSingleSignOnEnabled && IsAnySingleSignOnIdentityProviderAvailable;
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
		/// <summary>
		/// The getter always returns false, whatever the field holds, so Weibo never makes
		/// IsAnySingleSignOnIdentityProviderAvailable true. The setter still stores the value and
		/// raises notification.
		/// </summary>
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
		public bool IsShowAllAuthenticationMethodsLinkVisible
		{
			get => _isShowAllAuthenticationMethodsLinkVisible;
			private set => SetProperty(ref _isShowAllAuthenticationMethodsLinkVisible, value);
		}
		public bool IsSingleSignOnWithYandexGlobal { get; }
		#endregion

		#region Public methods
		/// <summary>
		/// Only the Back command gets the scenario appended to its technical id; the builder is
		/// left untouched for all other commands.
		/// </summary>
		void ICommandTechnicalIdModifier.ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
		{
			if (ReferenceEquals(command.Command, BackCommand))
			{
				builder.AppendCommandTypeEnum(Scenario);
			}
		}
		#endregion

		#region MessageItemBase impl
		/// <summary>
		/// Subscribes first, then refreshes at once, so the flags reflect the current provider list
		/// without waiting for a change event.
		/// </summary>
		protected override void OnActivate()
		{
			EmailViewModel.EmailChanged += OnEmailChanged;
			_ssoOptionsProvider.AvailableSsoProvidersChanged += UpdateAvailableSsoProvidersAsync;
			UpdateAvailableSsoProvidersAsync();
		}

		/// <summary>
		/// Removes exactly the handlers added in OnActivate.
		/// </summary>
		protected override void OnDeactivate()
		{
			EmailViewModel.EmailChanged -= OnEmailChanged;
			_ssoOptionsProvider.AvailableSsoProvidersChanged -= UpdateAvailableSsoProvidersAsync;
		}
		#endregion

		#region Non-public members
		#region Properties
		private bool IsSingleSignOnEnabled => _featureFlagsProvider.IsSingleSignOnEnabled;
		private bool IsAnySingleSignOnIdentityProviderAvailable =>
			IsSingleSignOnWithAppleAvailable
			|| IsSingleSignOnWithGoogleAvailable
			|| IsSingleSignOnWithFacebookAvailable
			|| IsSingleSignOnWithYandexAvailable
			|| IsSingleSignOnWithVkAvailable
			|| IsSingleSignOnWithWeChatAvailable
			|| IsSingleSignOnWithWeiboAvailable
			|| IsShowAllAuthenticationMethodsLinkVisible;
		#endregion

		#region Event handlers
		/// <summary>
		/// The work is queued to the UI thread through Executers.InUiAsync. The list is copied
		/// first so that IsAvailable and IsProviderAvailable read the same snapshot. Example:
		/// options hold Google with IsAvailable false, so GoogleAvailable is true, GoogleRestricted
		/// is true, and clicking Google opens the portal URL.
		/// </summary>
		private void UpdateAvailableSsoProvidersAsync() => Executers.InUiAsync(() =>
		{
			_ssoProvidersOptions = [.. _ssoOptionsProvider.AvailableSsoProviders];
			IsSingleSignOnWithAppleAvailable = IsAvailable(IdentityProviderId.Apple);
			IsSingleSignOnWithGoogleAvailable = IsAvailable(IdentityProviderId.Google);
			IsSingleSignOnWithFacebookAvailable = IsAvailable(IdentityProviderId.Facebook);
			IsSingleSignOnWithYandexAvailable = IsAvailable(IdentityProviderId.Yandex);
			IsSingleSignOnWithVkAvailable = IsAvailable(IdentityProviderId.VK);
			IsSingleSignOnWithWeChatAvailable = IsAvailable(IdentityProviderId.WeChat);
			IsSingleSignOnWithWeiboAvailable = IsAvailable(IdentityProviderId.Weibo);
			IsShowAllAuthenticationMethodsLinkVisible = IsAvailable(IdentityProviderId.ShowAllAuthenticationMethodsLink);

			IsSingleSignOnWithAppleRestricted = !IsProviderAvailable(IdentityProviderId.Apple);
			IsSingleSignOnWithGoogleRestricted = !IsProviderAvailable(IdentityProviderId.Google);
			IsSingleSignOnWithFacebookRestricted = !IsProviderAvailable(IdentityProviderId.Facebook);
			IsSingleSignOnWithYandexRestricted = !IsProviderAvailable(IdentityProviderId.Yandex);
			IsSingleSignOnWithVkRestricted = !IsProviderAvailable(IdentityProviderId.VK);
			IsSingleSignOnWithWeChatRestricted = !IsProviderAvailable(IdentityProviderId.WeChat);
			IsSingleSignOnWithWeiboRestricted = !IsProviderAvailable(IdentityProviderId.Weibo);

			// IsSingleSignOnAvailable is computed, so it needs an explicit notification. The SSO
			// command's can-execute depends on it, so it is refreshed as well.
			RaisePropertyChanged(nameof(IsSingleSignOnAvailable));
			_singleSignOnCommand.RaiseCanExecuteChanged();

			// Logs the resulting flags and the feature flag together, for diagnosing why a
			// provider button shows or is restricted.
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

		#endregion

		#region Common methods
		/// <summary>
		/// Takes the first matching entry, so a duplicate provider is decided by its earliest
		/// entry. A missing provider yields false.
		/// </summary>
		private bool IsProviderAvailable(IdentityProviderId id) => _ssoProvidersOptions.FirstOrDefault(opt => opt.Provider == id)?.IsAvailable ?? false;

		/// <summary>
		/// Stores the reported result before validating and before raising can-execute, because
		/// MainCommand's predicate reads the stored field.
		/// </summary>
		private void OnEmailChanged(string email, EmailValidationError emailValidationResult)
		{
			_enteredEmailValidationResult = emailValidationResult;

			EmailViewModel.Validate();

			_mainCommand.RaiseCanExecuteChanged();
		}

		/// <summary>
		/// Prefers the provider-specific help URL, resolved through the product URL provider. If
		/// that URL is null or empty, it logs a warning and falls back to the generic SSO portal
		/// link for the provider.
		/// </summary>
		private string GetPortalUrl(string provider)
		{
			var providerHelpUrl = _ssoOptionsAvailabilityProvider.GetHelpUrl(provider);
			if (string.IsNullOrEmpty(providerHelpUrl))
			{
				Tracer.TraceWarning($"HelpUrl is not set for SSO provider '{provider}'");
				return _ucpConnectionContext.ProductUrlProvider.SsoProviderPortalLink(provider);
			}

			return _ucpConnectionContext.ProductUrlProvider.ResolveUrl(providerHelpUrl, nameof(StartAuthenticationMessageItem));
		}

		/// <summary>
		/// Checks presence only and ignores IsAvailable; IsProviderAvailable is the stricter check.
		/// </summary>
		private bool IsAvailable(IdentityProviderId id) => _ssoProvidersOptions.Any(opt => opt.Provider == id);
		#endregion
		#endregion
	}
}
