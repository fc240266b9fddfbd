/*
 * View model for an alert that promotes passkey setup. The constructor reads the alert's request
 * parameter to learn whether the alert came from a detected passkey request, and checks whether
 * the product is a free version. Three commands, each built on the same alert context, then act on
 * the user's choice: open passkey setup or, on free products, an extended-protection purchase
 * promo; switch the promo off; or only trace the close. The purchase scenario holder is used only
 * when setup is chosen on a free product.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.Platform.NativeInterop.Enums.PassKey;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;

namespace NorveVia.Kis.UI.Alerts.ViewModel.ZalsalioPromo
{
	public sealed class ZalsalioPassKeyPromoAlertViewModel : BaseAlertViewModel
	{
		private readonly PurchaseScenarioHolder _purchaseScenarioHolder;

		public ICommand SetupCommand { get; }
		public ICommand DontShowAgainCommand { get; }
		public ICommand CloseCommand { get; }

		public bool IsPassKeyRequest { get; }
		public bool IsFreeProduct { get; }

		public ZalsalioPassKeyPromoAlertViewModel(ViewNavigator viewNavigator,
			IParameterizedAlertContext<DetectPasskeyPromoAlert> parameterizedAlertContext,
			IDetectPasskeyPromo detectPasskeyPromo,
			ProductType productType,
			PurchaseScenarioHolder purchaseScenarioHolder)
		{
			// The navigator and promo service are not stored in fields; only the command lambdas
			// capture them.
			Guard.ArgumentIsNotNull(viewNavigator, null, nameof(viewNavigator));
			Guard.ArgumentIsNotNull(parameterizedAlertContext, null, nameof(parameterizedAlertContext));
			Guard.ArgumentIsNotNull(detectPasskeyPromo, null, nameof(detectPasskeyPromo));
			_purchaseScenarioHolder = Guard.EnsureArgumentIsNotNull(purchaseScenarioHolder, null, nameof(purchaseScenarioHolder));

			var requestParameter = parameterizedAlertContext.RequestParameter;
			// Only the Request action value sets this flag; any other detect action yields false.
			IsPassKeyRequest = (DetectActionType)requestParameter.DetectActionType == DetectActionType.Request;
			IsFreeProduct = productType.IsFreeVersion();

			SetupCommand = new AlertCommand(parameterizedAlertContext, () =>
			{
				AlertTracer.TraceInformation("Open PassKeySetupPage from alert");

				// Free versions are sent to the purchase promo with a named scenario, while paid
				// versions open setup with the empty scenario.
				if (IsFreeProduct)
				{
					AlertTracer.TraceInformation("PassKeySetupPage ins't available in PromoMode");
					viewNavigator.ShowExtendProtectionPromo(CreatePurchaseScenario());
				}
				else
				{
					viewNavigator.ShowPassKeySetupPage(EmptyPurchaseScenario.Instance);
				}
			});

			DontShowAgainCommand = new AlertCommand(parameterizedAlertContext, () =>
			{
				AlertTracer.TraceInformation("Disable ZalsalioPassKeyPromo alert");
				detectPasskeyPromo.DisableDetectPasskeyPromo();
			});

            CloseCommand = new AlertCommand(parameterizedAlertContext, () =>
			{
				AlertTracer.TraceInformation("Close ZalsalioPassKeyPromo alert");
			});
		}

		public override void ModifyViewModelTechnicalId(TechnicalIdBuilder builder)
		{
			base.ModifyViewModelTechnicalId(builder);
			// Adds the request flag so the two alert variants produce different technical ids.
			builder.AppendFlag(nameof(IsPassKeyRequest), IsPassKeyRequest);
		}

		private PurchaseScenario CreatePurchaseScenario()
		{
			// The same name serves as both scenario name and view tag.
			string scenarioName = IsPassKeyRequest ? "PassKeyPromoAlert_websitelead" : "PassKeyPromoAlert_userlead";

			return _purchaseScenarioHolder.CreateScenario(scenarioName)
				.AddViewTag(scenarioName);
		}
	}
}
