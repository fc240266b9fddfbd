/*
 * Builds the activation-code chat message for the case where no license is available to switch to.
 * The constructor only forwards its dependencies to ActivationCodeBaseMessage, which does the
 * shared code-entry work. This type fixes the message kind to NoLicenseForSwitch and the button to
 * Activate, both constant for every instance. Going back cancels the scenario.
 */
using NorveVia.Kis.BL.Contracts.Activation;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.HybridLicenseActivation.Services;
using NorveVia.Kis.UI.Ipm.ApplicationActions.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.Services.Urls.UrlProviders;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Stats;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.UI.Core.Statistic;
using System.Windows;
using NorveVia.Kis.UI.Validators;
using NorveVia.UI.Core.Validation;


namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
	[UiEventStatistics]
	public sealed class NoLicenseForSwitchToMessage: ActivationCodeBaseMessage
	{
		public NoLicenseForSwitchToMessage
		(
			IHybridActivationWaitingForActivationCodeHandler handler,
			IWizardViewModel wizardViewModel,
			IPurchaseUrlProvider purchaseUrlProvider,
			IOpenUrlService openUrlService,
			IPartnerSignOnManager partnerSignOnManager,
			ProductUrlProvider productUrlProvider,
			IRebrandingParameters rebrandingParameters,
			ProductEnvironment productEnvironment,
			IActivationCodeClassifier codeClassifier,
			PurchaseButtonFactory purchaseButtonFactory,
			PurchaseScenario purchaseScenario,
			PurchaseScenarioHolder purchaseScenarioHolder,
			ValidatorsFactory validatorsFactory
		) : base
		(
			handler: handler,
			wizardViewModel: wizardViewModel,
			purchaseUrlProvider: purchaseUrlProvider,
			openUrlService: openUrlService,
			partnerSignOnManager: partnerSignOnManager,
			productUrlProvider: productUrlProvider,
			rebrandingParameters: rebrandingParameters,
			productEnvironment: productEnvironment,
			codeClassifier: codeClassifier,
			purchaseButtonFactory: purchaseButtonFactory,
			purchaseScenario: purchaseScenario,
			purchaseScenarioHolder: purchaseScenarioHolder,
			validatorsFactory: validatorsFactory
		)
		{
		}

		/// <summary>
		/// Unlike NoLicenseMessage, this kind is constant and does not depend on partner sign-on or
		/// the consolidated activation type.
		/// </summary>
		public override ActivationCodeMessageType MessageType => ActivationCodeMessageType.NoLicenseForSwitch;

		/// <summary>
		/// The button reads Activate here, while NoLicenseMessage uses AddLicense.
		/// </summary>
		public override ActivateButtonType ActivateButtonType => ActivateButtonType.Activate;
		
		/// <summary>
		/// Back does not step to an earlier message; it traces and then calls Cancel, which ends
		/// the whole activation scenario.
		/// </summary>
		public override void Back()
		{
			Tracer.TraceInformation("Cancel scenario on back");
			Cancel();
		}
	}
}
