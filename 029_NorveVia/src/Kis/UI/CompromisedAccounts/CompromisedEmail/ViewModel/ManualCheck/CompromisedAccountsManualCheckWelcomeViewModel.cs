/*
 * Holds the search panel for the manual-check welcome screen, built once in the constructor
 * through the factory with full functionality on and the non-free variant, after a null factory is
 * rejected.
 */
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel.ManualCheck
{
[UiEventStatistics]
public sealed class CompromisedAccountsManualCheckWelcomeViewModel
{
	public CompromisedAccountsSearchPanelViewModel SearchPanelViewModel { get; }
	public CompromisedAccountsManualCheckWelcomeViewModel(SearchPanelViewModelFactory searchPanelFactory)
	{
		Guard.ArgumentIsNotNull(searchPanelFactory, expression: null, "searchPanelFactory");
		SearchPanelViewModel = searchPanelFactory.Create(isFullFunctionality: true, isFree: false);
	}
}
}
