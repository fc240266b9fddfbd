/*
 * Maps license states and license objects to LicenseCommand instances that pair a
 * LicenseCommandType with an action: opening a license details, resume, renew or change-pay-mode
 * page through UrlLauncher, showing the paywall or license view, or signing in. GetLicenseCommand
 * and GetPurchaseCommand choose by LicenseState in switch expressions and throw on any state they
 * do not list. The alert methods wrap their actions in AlertCommand with the given AlertContext
 * and decide by ordered checks on the current license info. Services come in as factories and are
 * invoked when a command is built or run, and the actItem string is forwarded to every URL launch.
 */
using System;
using NorveVia.Ksde.UI.Alerts;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services.Activation;
using NorveVia.Ksde.UI.Services.CompatibleBaseProductController;
using NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Tutorial.ViewModel;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Ksde.UI.Services.Licensing.LicenseCommands
{
	public sealed class LicenseCommandFactory : ILicenseCommandFactory, ILicenseAlertCommandFactory
	{
		/// <summary>
		/// These are factories rather than instances, and each is invoked at the point of use, so
		/// the constructor never touches the services themselves.
		/// </summary>
		private readonly Func<LicenseStateService> _licenseStateService;
		private readonly Func<UcpService> _ucpService;
		private readonly Func<ViewLauncher> _viewLauncher;
		private readonly Func<UrlLauncher> _urlLauncher;
		private readonly Func<SellingButtonsVisibilityService> _sellingButtonsVisibilityService;
		private readonly Func<CompatibleBaseProductControllerWrapper> _compatibleBaseProductController;
		private readonly Func<CodeActivationService> _activationService;
		/// <summary>
		/// Static tracer for the License component, shared by all instances.
		/// </summary>
		private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.License);

		/// <summary>
		/// Every factory argument is required; the guard rejects nulls up front, so later Invoke
		/// calls need no null checks.
		/// </summary>
		public LicenseCommandFactory(Func<LicenseStateService> licenseStateServiceFactory, Func<UcpService> ucpService, Func<ViewLauncher> viewLauncher, Func<UrlLauncher> urlLauncher, Func<CompatibleBaseProductControllerWrapper> compatibleBaseProductController, Func<CodeActivationService> activationService, Func<SellingButtonsVisibilityService> sellingButtonsVisibilityService)
		{
			_licenseStateService = Guard.EnsureArgumentIsNotNull(licenseStateServiceFactory);
			_ucpService = Guard.EnsureArgumentIsNotNull(ucpService);
			_viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher);
			_urlLauncher = Guard.EnsureArgumentIsNotNull(urlLauncher);
			_compatibleBaseProductController = Guard.EnsureArgumentIsNotNull(compatibleBaseProductController);
			_activationService = Guard.EnsureArgumentIsNotNull(activationService);
			_sellingButtonsVisibilityService = Guard.EnsureArgumentIsNotNull(sellingButtonsVisibilityService);
		}

		public LicenseCommand GetLicenseCommand(LicenseState licenseState, string actItem)
		{
			// Returns null for states that need no action: active subscriptions and grace,
			// commercial active or termless, transient, activation in progress and unsupported
			// provider. For example, CommercialExpired yields a Renew command whose
			// DelegateCommand launches the renew URL with actItem; the third argument only labels
			// the creation trace, and the BuyNew arm omits it, so "default" is traced. A state not
			// listed here throws UnexpectedValueException, so any new enum member must be placed
			// in one of these arms.
			return licenseState switch
			{
				LicenseState.Transient or LicenseState.XspSubscription or LicenseState.XspGrace or LicenseState.BrinenoSubscription or LicenseState.CommercialActive or LicenseState.CommercialTermless or LicenseState.ActivationInProgress or LicenseState.UnsupportedProvider => null,
				
				LicenseState.XspSubscriptionCanceledNormal or LicenseState.XspSubscriptionCanceledLow or LicenseState.XspSubscriptionCanceledBelowLow or LicenseState.XspSubscriptionCanceledTomorrow or LicenseState.XspSubscriptionCanceledToday or LicenseState.XspGraceCanceled or LicenseState.BrinenoSubscriptionCanceledNormal or LicenseState.BrinenoSubscriptionCanceledLow or LicenseState.BrinenoSubscriptionCanceledBelowLow or LicenseState.BrinenoSubscriptionCanceledTomorrow or LicenseState.BrinenoSubscriptionCanceledToday or LicenseState.BrinenoGraceCanceled or LicenseState.TrialOptOutCancelled or LicenseState.TrialOptOutCancelledExpireSoon or LicenseState.TrialOptOutCancelledExpireSoon2 or LicenseState.TrialOptOutCancelledGrace =>
					new(LicenseCommandType.Resume, new NavigateExternalCommand(LaunchSubscriptionResumeUrl(actItem)), nameof(UrlLauncher.LaunchSubscriptionResumeUrl)),
				
				LicenseState.BrinenoExpired or LicenseState.BrinenoExpiredCanceled or LicenseState.BrinenoGrace or LicenseState.CommercialExpiresSoon or LicenseState.CommercialExpiresSoon2 or LicenseState.CommercialExpired or LicenseState.CommercialGrace => 
					new(LicenseCommandType.Renew, new DelegateCommand(LaunchRenewUrl(actItem)), nameof(UrlLauncher.LaunchRenewUrl)),
				
				LicenseState.XspPaused or LicenseState.XspExpired or LicenseState.XspExpiredCanceled or LicenseState.BrinenoPaused or LicenseState.TrialOptOutSubscriptionActive or LicenseState.TrialOptOutSubscriptionInfo =>
					new(LicenseCommandType.Manage, new NavigateExternalCommand(LaunchLicenseDetailsUrl(actItem)), nameof(UrlLauncher.LaunchLicenseDetailsUrl)),
				
				LicenseState.TrialOptOutSubscriptionGrace => new(LicenseCommandType.ChangePayMode, new NavigateExternalCommand(LaunchSubscriptionChangePayModeUrl(actItem)), nameof(UrlLauncher.LaunchSubscriptionChangePayModeUrl)),
				
				LicenseState.FreeLicense or LicenseState.XspDoubleLicense or LicenseState.CommercialLimited or LicenseState.TrialOptOutCommercialActive or LicenseState.TrialOptOutCommercialWarning or LicenseState.TrialOptOutCommercialCritical or LicenseState.TrialOptOutCommercialGrace or LicenseState.TrialOptOutCommercialExpired or LicenseState.TrialOptOutCancelledExpired or LicenseState.TrialOptInExpired or LicenseState.TrialOptInGrace or LicenseState.Blocked or LicenseState.NoLicense =>
					new(LicenseCommandType.BuyNew, new DelegateCommand<LicenseCommandTarget?>(target => _viewLauncher.Invoke().ShowPaywall())),
				
				LicenseState.DeviceLimitReached or LicenseState.DetachedFromLicense => new(LicenseCommandType.ManageDevices, new NavigateExternalCommand(LaunchLicenseDetailsUrl(actItem)), nameof(UrlLauncher.LaunchLicenseDetailsUrl)),
				
				LicenseState.TrialOptInInvalidExpiration or LicenseState.TrialOptIn or LicenseState.TrialOptInExpireSoon or LicenseState.TrialOptInExpireSoon2 => 
					new(LicenseCommandType.Details, new DelegateCommand(() => _viewLauncher.Invoke().ShowLicense()), nameof(ViewLauncher.ShowLicense)),
				
				_ => throw new UnexpectedValueException(licenseState)
			};
		}

		/// <summary>
		/// Unlike GetLicenseCommand, the mapping here also depends on whether the UCP connection is
		/// anonymous, and several states map differently: XspGrace gives Manage, BrinenoGrace gives
		/// ChangePayMode, and states such as Transient or CommercialActive reach the default arm
		/// and throw.
		/// </summary>
		public LicenseCommand GetPurchaseCommand(BaseLicenseType license, string actItem, string offerId = null, string siteId = null)
		{
			Guard.ArgumentIsNotNull(license);

			// Visibility is checked first. When manageable buy buttons are hidden, null is
			// returned before the provider or state is examined, and null also comes back for an
			// unsupported provider.
			if (!_sellingButtonsVisibilityService.Invoke().ShouldShowManageableBuyButtons(license))
			{
				Tracer.TraceInformation($"Can't return purchase command cause can't show manageable buy buttons.");
				return null;
			}

			if (license.IsUnsupportedProvider)
			{
				Tracer.TraceInformation($"License state is unsupported. Can't init purchase command.");
				return null;
			}

			var licenseState = license.LicenseState;
			// Read once here. Only the first switch arm uses it, picking Manage for an anonymous
			// connection and Resume otherwise, and it is added to the exception message for
			// unmatched states.
			var isAnonymousConnection = _ucpService.Invoke().IsAnonymousLicense;
			return licenseState switch
			{
			  LicenseState.BrinenoGraceCanceled or LicenseState.TrialOptOutCancelled or LicenseState.TrialOptOutCancelledExpireSoon or LicenseState.TrialOptOutCancelledExpireSoon2 or LicenseState.TrialOptOutCancelledGrace =>
				isAnonymousConnection ? new(LicenseCommandType.Manage, new NavigateExternalCommand(LaunchLicenseDetailsUrl(actItem)), nameof(UrlLauncher.LaunchLicenseDetailsUrl)) : new(LicenseCommandType.Resume, new NavigateExternalCommand(LaunchSubscriptionResumeUrl(actItem)), nameof(UrlLauncher.LaunchSubscriptionResumeUrl)),
			  LicenseState.BrinenoExpired or LicenseState.BrinenoExpiredCanceled or LicenseState.CommercialExpiresSoon or LicenseState.CommercialExpiresSoon2 or LicenseState.CommercialExpired or LicenseState.CommercialGrace =>
				new(LicenseCommandType.Renew, new DelegateCommand(LaunchRenewUrl(actItem)), nameof(UrlLauncher.LaunchRenewUrl)),
			  LicenseState.XspPaused or LicenseState.XspExpired or LicenseState.XspGrace or LicenseState.TrialOptOutSubscriptionActive or LicenseState.TrialOptOutSubscriptionInfo =>
				new(LicenseCommandType.Manage, new NavigateExternalCommand(LaunchLicenseDetailsUrl(actItem)), nameof(UrlLauncher.LaunchLicenseDetailsUrl)),
			  LicenseState.FreeLicense or LicenseState.XspDoubleLicense or LicenseState.CommercialLimited or LicenseState.TrialOptOutCommercialActive or LicenseState.TrialOptOutCommercialWarning or LicenseState.TrialOptOutCommercialCritical or LicenseState.TrialOptOutCommercialGrace or LicenseState.TrialOptOutCommercialExpired or LicenseState.TrialOptOutCancelledExpired or LicenseState.TrialOptInInvalidExpiration or LicenseState.TrialOptIn or LicenseState.TrialOptInExpireSoon or LicenseState.TrialOptInExpireSoon2 or LicenseState.TrialOptInExpired or LicenseState.TrialOptInGrace or LicenseState.Blocked or LicenseState.NoLicense =>
				new(LicenseCommandType.BuyNew, new DelegateCommand<LicenseCommandTarget?>(target =>
				{
					// Built when the command executes, not when it is created. The target
					// parameter selects a highlighted feature whose statistics suffix is appended,
					// so a null target appends the suffix of HighlightedPremiumFeature.None and
					// Traffic appends that of UnlimitedTraffic.
					var actItemWithSuffix = actItem + GetHighlightedPremiumFeature(target).ToStatisticsSuffix();
					// offerId and siteId are captured from the method call; a null or empty
					// offerId falls back to the plain buy URL.
					if (string.IsNullOrEmpty(offerId))
					{						
						_urlLauncher.Invoke().LaunchBuyUrl(actItemWithSuffix);
					}
					else
					{
						_urlLauncher.Invoke().GetPurchaseUrlForAcquisitionOffer(actItemWithSuffix, offerId, siteId);
					}
				})),
			  LicenseState.XspExpiredCanceled or LicenseState.XspGraceCanceled => new(LicenseCommandType.Resume, new NavigateExternalCommand(LaunchSubscriptionResumeUrl(actItem)), nameof(UrlLauncher.LaunchSubscriptionResumeUrl)),
			  LicenseState.BrinenoGrace or LicenseState.TrialOptOutSubscriptionGrace => new(LicenseCommandType.ChangePayMode, new NavigateExternalCommand(LaunchSubscriptionChangePayModeUrl(actItem)), nameof(UrlLauncher.LaunchSubscriptionChangePayModeUrl)),
			  _ => throw new UnexpectedValueException(license, $"is a anonymous connection: {isAnonymousConnection}."),
			};
		}

		/// <summary>
		/// Anonymous users are sent to sign-in, except when the last activation code was inherited
		/// from a frontline product that is bundled; in that case, as for signed-in users, the main
		/// window is shown.
		/// </summary>
		public LicenseCommand GetActiveLicenseAlertCommand(AlertContext alertContext)
		{
			if (_ucpService.Invoke().IsAnonymousLicense && !IsZennonixFrontlineProductCodeActivationScenario())
			{
				// Here the view launcher is invoked when the command is built, because the method
				// group binds to that instance; the lambda-based commands elsewhere resolve it
				// only on execution.
				return new (LicenseCommandType.SignIn,new AlertCommand(alertContext, _viewLauncher.Invoke().ShowUcpLoginView), nameof(ViewLauncher.ShowUcpLoginView));
			}

			return new (LicenseCommandType.ShowMainWindow,new AlertCommand(alertContext, _viewLauncher.Invoke().ShowMainWindow), nameof(ViewLauncher.ShowMainWindow));
		}

		public LicenseCommand GetExpirationLicenseAlertCommand(AlertContext alertContext, string actItem)
		{
			// Reads the current license info once. The checks below run in order and the first
			// match wins, so a listed canceled state returns Resume even if IsXspSubscription or
			// IsSubscription would also be true.
			var licenseStateService = _licenseStateService.Invoke();
			var licenseInfo = licenseStateService.GetActualLicenseInfo();

			if (licenseInfo.LicenseState.In(LicenseState.BrinenoSubscriptionCanceledNormal, LicenseState.BrinenoSubscriptionCanceledLow, LicenseState.BrinenoSubscriptionCanceledBelowLow, LicenseState.BrinenoSubscriptionCanceledTomorrow, LicenseState.BrinenoSubscriptionCanceledToday, LicenseState.BrinenoGraceCanceled, LicenseState.XspSubscriptionCanceledNormal, LicenseState.XspSubscriptionCanceledLow, LicenseState.XspSubscriptionCanceledBelowLow, LicenseState.XspSubscriptionCanceledTomorrow, LicenseState.XspSubscriptionCanceledToday, LicenseState.XspGraceCanceled, LicenseState.TrialOptOutCancelledExpireSoon, LicenseState.TrialOptOutCancelledExpireSoon2))
			{
				// Within this method, only the resume and license-details alerts get the extra
				// always-true delegate.
				return new (LicenseCommandType.Resume, new AlertCommand(alertContext, LaunchSubscriptionResumeUrl(actItem), () => true), nameof(UrlLauncher.LaunchSubscriptionResumeUrl));
			}

			if (licenseInfo.LicenseState.In(LicenseState.TrialOptOutCommercialWarning, LicenseState.TrialOptOutCommercialCritical, LicenseState.TrialOptInInvalidExpiration, LicenseState.TrialOptIn, LicenseState.TrialOptInExpireSoon, LicenseState.TrialOptInExpireSoon2, LicenseState.TrialOptInExpired))
			{
				return new (LicenseCommandType.BuyNew, new AlertCommand(alertContext, () => _viewLauncher.Invoke().ShowPaywall()));
			}

			// An Xsp subscription outside the listed states is labelled Manage but launches the
			// renew URL, while other subscriptions open license details.
			if (licenseInfo.IsXspSubscription)
			{
				return new (LicenseCommandType.Manage, new AlertCommand(alertContext, LaunchRenewUrl(actItem)), nameof(UrlLauncher.LaunchRenewUrl));
			}

			if (licenseInfo.IsSubscription)
			{
				return new (LicenseCommandType.Manage, new AlertCommand(alertContext, LaunchLicenseDetailsUrl(actItem), () => true), nameof(UrlLauncher.LaunchLicenseDetailsUrl));
			}

			// Any license not matched above gets Renew.
			return new (LicenseCommandType.Renew, new AlertCommand(alertContext, LaunchRenewUrl(actItem)), nameof(UrlLauncher.LaunchRenewUrl));
		}

		public LicenseCommand GetExpiredLicenseAlertCommand(AlertContext alertContext, string actItem)
		{
			// Follows the same ordered pattern as the expiration alert. The paywall comes first,
			// for expired or blocked trials, Xsp double licenses and opt-in trials, then Xsp
			// subscription details, then resume or change-pay-mode for specific grace states, and
			// Renew as the fallback.
			var licenseStateService = _licenseStateService.Invoke();
			var licenseInfo = licenseStateService.GetActualLicenseInfo();

			if (licenseInfo.LicenseState.In(LicenseState.TrialOptOutCommercialExpired, LicenseState.TrialOptOutCancelledExpired, LicenseState.TrialOptOutCommercialGrace, LicenseState.Blocked) || licenseInfo.IsXspDoubleLicense || licenseInfo.IsTrialOptIn)
			{
				return new (LicenseCommandType.BuyNew, new AlertCommand(alertContext, () => _viewLauncher.Invoke().ShowPaywall()));
			}

			if (licenseInfo.IsXspSubscription)
			{
				return new (LicenseCommandType.Manage, new AlertCommand(alertContext, LaunchLicenseDetailsUrl(actItem), () => true), nameof(UrlLauncher.LaunchLicenseDetailsUrl));
			}

			// BrinenoGrace resumes here, whereas GetPurchaseCommand maps it to ChangePayMode and
			// GetLicenseCommand to Renew.
			if (licenseInfo.LicenseState.In(LicenseState.TrialOptOutCancelledGrace, LicenseState.BrinenoGraceCanceled, LicenseState.BrinenoGrace))
			{
				return new (LicenseCommandType.Resume, new AlertCommand(alertContext, LaunchSubscriptionResumeUrl(actItem), () => true), nameof(UrlLauncher.LaunchSubscriptionResumeUrl));
			}

			if (licenseInfo.LicenseState.In(LicenseState.TrialOptOutSubscriptionGrace))
			{
				return new (LicenseCommandType.ChangePayMode, new AlertCommand(alertContext, LaunchSubscriptionChangePayModeUrl(actItem), () => true), nameof(UrlLauncher.LaunchSubscriptionChangePayModeUrl));
			}

			return new (LicenseCommandType.Renew, new AlertCommand(alertContext, LaunchRenewUrl(actItem)), nameof(UrlLauncher.LaunchRenewUrl));
		}

		public LicenseCommand GetPausedLicenseAlertCommand(AlertContext alertContext, string actItem)
		{
			// Always a Manage command that opens the license details page, whatever the license
			// state.
			return new (LicenseCommandType.Manage, new AlertCommand(alertContext, LaunchLicenseDetailsUrl(actItem)), nameof(UrlLauncher.LaunchRenewUrl));
		}

		/// <summary>
		/// The device-limit and detached alerts both open the in-app license view rather than a web
		/// page.
		/// </summary>
		public LicenseCommand GetDeviceLimitReachedCommand(AlertContext alertContext)
		{
			return new (LicenseCommandType.Details, new AlertCommand(alertContext, () => _viewLauncher.Invoke().ShowLicense()), nameof(ViewLauncher.ShowLicense));
		}

		public LicenseCommand GetDetachedFromLicenseCommand(AlertContext alertContext)
		{
			return new (LicenseCommandType.Details, new AlertCommand(alertContext, () => _viewLauncher.Invoke().ShowLicense()), nameof(ViewLauncher.ShowLicense));
		}

		/// <summary>
		/// Each helper returns a closure, so the URL launcher is resolved and actItem used only
		/// when the command runs, not when it is built.
		/// </summary>
		private Action LaunchLicenseDetailsUrl(string actItem) => () => _urlLauncher.Invoke().LaunchLicenseDetailsUrl(actItem);
		private Action LaunchSubscriptionResumeUrl(string actItem) => () => _urlLauncher.Invoke().LaunchSubscriptionResumeUrl(actItem);
		private Action LaunchSubscriptionChangePayModeUrl(string actItem) => () => _urlLauncher.Invoke().LaunchSubscriptionChangePayModeUrl(actItem);
		private Action LaunchRenewUrl(string actItem) => () => _urlLauncher.Invoke().LaunchRenewUrl(actItem);

		private static HighlightedPremiumFeature GetHighlightedPremiumFeature(LicenseCommandTarget? target)
		{
			// Maps the optional command target to the feature used for the statistics suffix; null
			// means no highlight, and any target other than Regions or Traffic throws.
			return target switch
			{
				null => HighlightedPremiumFeature.None,
				LicenseCommandTarget.Regions => HighlightedPremiumFeature.Regions,
				LicenseCommandTarget.Traffic => HighlightedPremiumFeature.UnlimitedTraffic,
				_ => throw new UnexpectedValueException(target)
			};
		}

		/// <summary>
		/// True only when the last activation code source is InheritedFromFrontlineProduct and
		/// IsZennonixBundled reports true; both values are read and traced before the check.
		/// </summary>
		private bool IsZennonixFrontlineProductCodeActivationScenario()
		{
			var lastActivationCodeSource = _activationService.Invoke().LastActivationCodeSource;
			var isZennonixBundled = _compatibleBaseProductController.Invoke().IsZennonixBundled();

			Tracer.TraceInformation("Checking is zennonix frontline product code activation scenario: " +
			                        $"LastActivationCodeSource={lastActivationCodeSource}, " +
			                        $"Is zennonix bundled={isZennonixBundled}");
			return lastActivationCodeSource == ActivationCodeSource.InheritedFromFrontlineProduct && isZennonixBundled;
		}
	}
}
