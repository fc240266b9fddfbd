/*
 * Free-mode variant of the check-result page view model. It passes the free-mode breach factory to
 * the base class and reports no full functionality. It also blocks both regular-check toggles and
 * picks the free-mode footer by whether the result is empty. On arrival it loads a purchase
 * scenario, tags it with the results page and forwards navigation to the promo request view model.
 * On leaving it forwards navigation again, reports a feature exit to free-mode statistics only on
 * back or loop-back navigation, and releases the scenario.
 */
using System;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.Services;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel;
using NorveVia.Kis.UI.CompromisedAccounts.Service;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.CompromisedAccounts;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using Prism.Regions;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel.Free
{
	public sealed class CompromisedAccountsCheckResultFreeViewModel : CompromisedAccountsCheckResultViewModel
	{
		/// <summary>
		/// Loaded in OnNavigatedTo and released in OnNavigatedFrom, so the two calls must stay
		/// paired for every visit to the page.
		/// </summary>
		private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
		private readonly CompromisedAccountsFreeModeStatisticsSink _freeModeStatisticsSink;

		public CompromisedAccountsCheckResultFreeViewModel(IProductFeaturesProvider featuresProvider,
			ProductUrlProvider productUrlProvider, ISettingsManager settingsManager, ISettingsApplier settingsApplier,
			ICompromisedEmailStorageService storageService, CompromisedAccountsStatisticsSink statisticsSink,
			IUserAccountsCompromiseChecker2 checkerService,
			FreeModeBreachFactory breachFactory, RegionContextParametersRetriever parameters,
			PurchaseScenarioHolder purchaseScenarioHolder, ProductType productType,
			BackNavigationService navigationService,
			PromoRequestViewModel promoRequestViewModel, CompromisedAccountsFreeModeStatisticsSink freeModeStatisticsSink,
			Func<ZalsalioPromoNotificationViewModel> createZalsalioPromoNotification)
			: base(featuresProvider, productUrlProvider, settingsManager,
				settingsApplier, storageService, statisticsSink, checkerService, breachFactory,
				parameters, productType, navigationService, createZalsalioPromoNotification)
		{
			// Only the free-mode dependencies are checked here; the rest go straight to the base
			// constructor.
			Guard.ArgumentIsNotNull(promoRequestViewModel);
			Guard.ArgumentIsNotNull(purchaseScenarioHolder);
			Guard.ArgumentIsNotNull(freeModeStatisticsSink);

			PromoRequestViewModel = promoRequestViewModel;
			_purchaseScenarioHolder = purchaseScenarioHolder;
			_freeModeStatisticsSink = freeModeStatisticsSink;
		}

		public PromoRequestViewModel PromoRequestViewModel { get; }

		public override bool IsFullFunctionality => false;

		/// <summary>
		/// Both conditions must hold: a product type that hides promo functionality hides the
		/// footer even when the base class would show it.
		/// </summary>
		public override bool ShouldShowFooter => !ProductType.ShouldHidePromoFunctionality() && base.ShouldShowFooter;

		public override CompromisedAccountsCheckResultFooterMode FooterMode
		{
			get
			{
				// Any non-empty result uses the filled free-mode footer.
				return IsEmpty ? CompromisedAccountsCheckResultFooterMode.FreeModeEmpty : CompromisedAccountsCheckResultFooterMode.FreeModeFilled;
			}
		}

		public override void OnNavigatedTo(NavigationContext context)
		{
			// The base class handles navigation first, then the purchase scenario is loaded and
			// tagged, and the promo view model is told last.
			base.OnNavigatedTo(context);

			// Unlike the welcome page, which calls LoadOrCreateScenario and then SaveScenario,
			// this page only loads a scenario and adds its own view tag to it.
			_purchaseScenarioHolder.LoadScenario(context)
			                       .AddViewTag("CompromisedAccountsCheckResultsPage");

			PromoRequestViewModel.OnNavigatedTo(context);
		}

		public override void OnNavigatedFrom(NavigationContext context)
		{
			base.OnNavigatedFrom(context);

			PromoRequestViewModel.OnNavigatedFrom(context);

			// Forward navigation to another page is not reported as leaving the feature; only back
			// or loop-back navigation is.
			if (context.IsBackOrLoopBackNavigation())
			{
				_freeModeStatisticsSink.NavigatedFromFeature();
			}

			// Released on every navigation away, whatever its direction, after the statistics
			// call.
			_purchaseScenarioHolder.ReleaseScenario();
		}

		/// <summary>
		/// Both overrides return false, so in free mode regular checking can be neither turned off
		/// nor turned on.
		/// </summary>
		protected override bool CanDisableRegularCheck() => false;

		protected override bool CanEnableRegularCheck() => false;
	}
}
