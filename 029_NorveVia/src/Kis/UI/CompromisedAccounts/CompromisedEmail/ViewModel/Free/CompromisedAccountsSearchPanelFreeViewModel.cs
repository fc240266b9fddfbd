/*
 * Builds the free-mode search panel. Its check command does not start an account check. Instead it
 * tags the current purchase scenario and asks the account overview's promo view model for a
 * manual-check promo. The purchase scenario holder is loaded from the navigation context when the
 * view is navigated to and released when it is left, so the command works against whatever
 * scenario the latest navigation supplied.
 */
using System.Windows.Input;

using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.CompromisedAccounts;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Visuals.Controls.AutoCompleteTextBox;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel.Free
{

public sealed class CompromisedAccountsSearchPanelFreeViewModel : CompromisedAccountsSearchPanelViewModel
{
	private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
	public override ICommand CheckCommand { get; }
	public CompromisedAccountsSearchPanelFreeViewModel(IProductFeaturesProvider featuresProvider, IActionsExecuter executor, ViewNavigator viewNavigator, CompromisedAccountsStatisticsSink statisticsSink, EmailCompletionProvider autoCompletionProvider, PurchaseScenarioHolder purchaseScenarioHolder, RegionContextParametersRetriever parametersRetriever, ValidatorsFactory validatorsFactory, ProductType productType, bool isFullFunctionality)
		: base(featuresProvider, executor, viewNavigator, statisticsSink, autoCompletionProvider, parametersRetriever, validatorsFactory, productType, isFullFunctionality)
	{
		// Rejects a null holder at construction, because the command and both navigation overrides
		// dereference it with no further checks.
		_purchaseScenarioHolder = Guard.EnsureArgumentIsNotNull(purchaseScenarioHolder, expression: null, "purchaseScenarioHolder");
		// The account string passed to the command is not read, so every invocation performs the
		// same two steps whatever text was entered.
		CheckCommand = new DelegateCommand<string>(delegate(string account)
		{
			PurchaseScenario currentScenario = _purchaseScenarioHolder.CurrentScenario;
			// The scenario type is set before the promo request is raised, so the scenario already
			// carries this tag when the promo is requested.
			currentScenario.SetScenarioType("AccountCheckMainWindowNewAccountCheck");
			AccountOverviewListViewModel.PromoRequestViewModel.RaisePromoRequest(PromoRequestType.ManualCheck, null);
		});
	}
	public override void OnNavigatedTo(NavigationContext navigationContext)
	{
		base.OnNavigatedTo(navigationContext);
		// Runs after the base handler has finished its own navigation work, then loads the
		// scenario from the same navigation context.
		_purchaseScenarioHolder.LoadScenario(navigationContext);
	}
	public override void OnNavigatedFrom(NavigationContext navigationContext)
	{
		base.OnNavigatedFrom(navigationContext);
		// Releases the scenario after the base handler runs, pairing with the load in
		// OnNavigatedTo.
		_purchaseScenarioHolder.ReleaseScenario();
	}
}
}
