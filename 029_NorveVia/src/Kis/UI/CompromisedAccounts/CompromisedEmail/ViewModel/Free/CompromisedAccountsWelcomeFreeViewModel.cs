/*
 * Free-mode variant of the compromised-accounts welcome page view model. On arrival it starts a
 * free-mode statistics session unless the navigation is back or loop-back. It then loads or
 * creates a purchase scenario, tags it with the feature page, saves it into the navigation context
 * and forwards navigation to the account overview list. On leaving it reports a feature exit on
 * back or loop-back navigation, forwards navigation to the list and search panel, and releases the
 * scenario.
 */
using NorveVia.Kis.UI.CompromisedAccounts.ViewModel;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.CompromisedAccounts;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.UI.Platform.Services.ViewNavigation;
using Prism.Regions;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel.Free
{
	public sealed class CompromisedAccountsWelcomeFreeViewModel : CompromisedAccountsWelcomeViewModel
	{
		private readonly CompromisedAccountsFreeModeStatisticsSink _freeModeStatisticsSink;
		private readonly PurchaseScenarioHolder _purchaseScenarioHolder;

		public CompromisedAccountsWelcomeFreeViewModel(ISettingsManager settingsManager,
			ISettingsApplier settingsApplier,
			CompromisedAccountsFreeModeStatisticsSink freeModeStatisticsSink,
			AccountOverviewListFactory accountOverviewListFactory,
			SearchPanelViewModelFactory searchPanelFactory,
			PurchaseScenarioHolder purchaseScenarioHolder,
			MainWindowRenavigationService renavigationService, ProductType productType)
			: base(settingsManager, settingsApplier, accountOverviewListFactory, searchPanelFactory, renavigationService, productType)
		{
			Guard.ArgumentIsNotNull(freeModeStatisticsSink);

			_freeModeStatisticsSink = freeModeStatisticsSink;
			_purchaseScenarioHolder = purchaseScenarioHolder;
		}

		public override void OnNavigatedTo(NavigationContext context)
		{
			base.OnNavigatedTo(context);

			// Arriving by back or loop-back navigation does not start a second statistics session.
			if (!context.IsBackOrLoopBackNavigation())
			{
				_freeModeStatisticsSink.Start();
			}

			// If no scenario can be loaded from the context, one is created with "Unknown" as its
			// argument.
			_purchaseScenarioHolder
				.LoadOrCreateScenario(context, "Unknown")
				.AddViewTag("CompromisedAccountsFeaturePage");

			// Saved after tagging, so the scenario stored in the context already carries this
			// page's view tag.
			_purchaseScenarioHolder.SaveScenario(context);

			AccountOverviewListViewModel.OnNavigatedTo(context);
		}

		public override void OnNavigatedFrom(NavigationContext context)
		{
			base.OnNavigatedFrom(context);
			if (context.IsBackOrLoopBackNavigation())
			{
				_freeModeStatisticsSink.NavigatedFromFeature();
			}

			AccountOverviewListViewModel.OnNavigatedFrom(context);
			(SearchPanelViewModel as INavigationAware)?.OnNavigatedFrom(context);
			_purchaseScenarioHolder.ReleaseScenario();
		}
	}
}
