/*
 * Builds the activation-code chat message for an account or machine that has no license.
 * Construction forwards every dependency to ActivationCodeBaseMessage first. After that it picks
 * one of three message kinds from the partner sign-on state and the consolidated activation type.
 * That state is read only once, so the chosen kind stays fixed for the instance. The button is
 * always AddLicense, and going back cancels the scenario.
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
using NorveVia.Kis.UI.Validators;
using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using System.Windows;
using NorveVia.Kis.UI.LicenseActivation.ViewModel;
using NorveVia.UI.Core.Validation.Url;
using NorveVia.UI.Core.Wpf;
using DelegateCommand = NorveVia.UI.Framework.Mvvm.DelegateCommand;


namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
	[UiEventStatistics]
	public sealed class NoLicenseMessage : ActivationCodeBaseMessage
	{
		public NoLicenseMessage
		(
			IHybridActivationNoLicenseHandler handler,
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
			// This guard runs only after the base constructor has already received the handler, so
			// a null handler reaches the base first.
			Guard.ArgumentIsNotNull(handler, nameof(handler));
			// Read once, here. If sign-on settings change after the item is built, MessageType
			// does not follow them.
			bool isPartnerSignOnEnabled = partnerSignOnManager.GetSignOnType().IsPartnerSignOnEnabled();
			// Partner sign-on takes priority over the scenario. The FreeStartupScenario check runs
			// only when partner sign-on is off, and every other scenario falls through to
			// NoLicense. ActivationConsolidatedType comes from the base class, which has already
			// run at this point.
			MessageType = isPartnerSignOnEnabled
				? ActivationCodeMessageType.NoLicensePartnerSignOn
				: ActivationConsolidatedType == ActivationConsolidatedType.FreeStartupScenario
					? ActivationCodeMessageType.NoLicenseFree
					: ActivationCodeMessageType.NoLicense;
		}

		/// <summary>
		/// Get-only and assigned only in the constructor. For example, partner sign-on off plus a
		/// FreeStartupScenario type gives NoLicenseFree for the whole lifetime of the item.
		/// </summary>
		public override ActivationCodeMessageType MessageType { get; }

		public override ActivateButtonType ActivateButtonType => ActivateButtonType.AddLicense;

		public override void Back()
		{
			Tracer.TraceInformation("Cancel scenario on back");
			Cancel();
		}
	}
}
