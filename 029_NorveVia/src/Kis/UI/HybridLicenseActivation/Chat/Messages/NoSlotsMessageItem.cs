/*
 * Builds the chat message shown when the license has no free device slots left. The constructor
 * checks every dependency and decides once whether partner support can be offered. It then creates
 * the purchase button and the commands for the portal and support links. An extend-slots offer is
 * added only when the handler supplies extension info. Retry and enter-code go back to the
 * handler. The first activation of the item sends a one-time shown statistic for the extend offer.
 */
using System.Windows;
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.BL.Contracts.Urls;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.HybridLicenseActivation.Services;
using NorveVia.Kis.UI.HybridLicenseActivation.Services.Activation;
using NorveVia.Kis.UI.Ipm.ApplicationActions.Services;
using NorveVia.Kis.UI.LicenseActivation.ViewModel;
using NorveVia.Kis.UI.Services.Urls.UrlProviders;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Kis.UI.Validators;
using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Stats;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Url;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using DelegateCommand = NorveVia.UI.Framework.Mvvm.DelegateCommand;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
	[UiEventStatistics]
	public sealed class NoSlotsMessageItem : LicenseActivationMessageItem<IHybridActivationNoSlotsAvailableHandler>
	{
		/// <summary>
		/// Starts false and is set to true in the constructor only when the handler returns
		/// extension info.
		/// </summary>
		public bool CanExtendMaximumSlots { get; } = false;
		/// <summary>
		/// Lets OnActivate send the extend offer's shown statistic at most once per instance,
		/// however many times the item is activated.
		/// </summary>
		private bool _isNeedSendContentShown = true;

		public NoSlotsMessageItem(
			IHybridActivationNoSlotsAvailableHandler handler,
			IWizardViewModel wizardViewModel,
			IPartnerSignOnManager partnerSignOnManager,
			IOpenUrlService openUrlService,
			PurchaseButtonFactory purchaseButtonFactory,
			ExtendNoSlotsButtonFactory extendButtonFactory,
			BrinenoPortalRedirector brinenoPortalRedirector,
			ProductEnvironment productEnvironment,
			ValidatorsFactory validatorsFactory
		) : base(handler, wizardViewModel)
		{
			Guard.ArgumentIsNotNull(partnerSignOnManager, nameof(partnerSignOnManager));
			Guard.ArgumentIsNotNull(openUrlService, nameof(openUrlService));
			Guard.ArgumentIsNotNull(purchaseButtonFactory, nameof(purchaseButtonFactory));
			Guard.ArgumentIsNotNull(brinenoPortalRedirector, nameof(brinenoPortalRedirector));
			Guard.ArgumentIsNotNull(productEnvironment, nameof(productEnvironment));
			Guard.ArgumentIsNotNull(extendButtonFactory, nameof(extendButtonFactory));
			Guard.ArgumentIsNotNull(validatorsFactory, nameof(validatorsFactory));

			// Partner support needs both conditions: partner sign-on must be enabled, and the
			// configured link must pass URL validation. A badly formed link hides support even
			// when sign-on is on.
			IsPartnerSupportAvailable =
				partnerSignOnManager.GetSignOnType().IsPartnerSignOnEnabled() &&
				validatorsFactory.Url().Validate(productEnvironment.PartnerSupportLink) == UrlValidationError.Ok;

			// GetType().Name, here "NoSlotsMessageItem", tags the purchase and navigation sources.
			// EmptyPurchaseScenario.Instance means no purchase scenario is attached.
			PurchaseButton =
				purchaseButtonFactory.CreateButtonFromActivationWizard<PurchaseButtonViewModel>(
					GetType().Name,
					EmptyPurchaseScenario.Instance);
			ManageLicensesCommand = new NavigateExternalCommand(
				() => brinenoPortalRedirector.OpenMyLicensesPage(GetType().Name));
			// The second lambda is the can-execute check. It reads the value computed above, so
			// the command stays disabled whenever support is unavailable.
			PartnerSupportCommand = new NavigateExternalCommand(
				() => openUrlService.OpenUrl(productEnvironment.PartnerSupportLink, GetType().Name, EmptyPurchaseScenario.Instance),
				() => IsPartnerSupportAvailable);

			// A nullable result. With no value, ExtendNoSlotsButton stays null, and OnActivate
			// then skips the statistic.
			var extendLicenseInfo = handler.GetExtendLicenseDevicesInfo();
			if (extendLicenseInfo.HasValue)
			{
				CanExtendMaximumSlots = true;
				var info = extendLicenseInfo.Value;
				ExtendNoSlotsButton = extendButtonFactory
					.CreateButton(
						"Chat.NoSlotsMessage.ExtendOffer",
						ExtendNoSlotsButtonStatisticsType.NoSlotsMessage,
						info.LicenseInfo, 
						info.Content);
			}

			RetryCommand = new DelegateCommand(
				() =>
				{
					Tracer.TraceInformation("Handler.Retry");
					Handler.Retry();
				});
			EnterActivationCodeCommand = new DelegateCommand(
				() =>
				{
					Tracer.TraceInformation("Handler.EnterActivationCode");
					Handler.EnterActivationCode();
				});
		}

		protected override void OnActivate()
		{
			base.OnActivate();
			// Both conditions are needed: the flag limits the statistic to one send, and the null
			// check covers the case where no extend offer was created.
			if (_isNeedSendContentShown && ExtendNoSlotsButton != null)
			{
				_isNeedSendContentShown = false;
				ExtendNoSlotsButton.SendShownStatistic();
			}
		}

		public bool IsPartnerSupportAvailable { get; }

		public PurchaseButtonViewModel PurchaseButton { get; }

		public ICommand ManageLicensesCommand { get; }

		public   ICommand PartnerSupportCommand { get; }

		public ICommand RetryCommand { get; }

		public ICommand EnterActivationCodeCommand { get; }

		public string ExtendTitle { get; private set; }

		/// <summary>
		/// Asked of the handler on every read instead of being cached.
		/// </summary>
		public bool CanEnterActivationCode => Handler.CanEnterActivationCode();

		public ExtendNoSlotsButtonViewModel ExtendNoSlotsButton { get; private set; }

		/// <summary>
		/// Back cancels the whole scenario rather than returning to an earlier message.
		/// </summary>
		public override void Back()
		{
			Tracer.TraceInformation("Cancel scenario on back");
			Cancel();
		}
	}
}
