/*
 * Chooses between two injected creation delegates for search panel view models: the free-mode
 * delegate when isFree is set, otherwise the regular one. It forwards isFullFunctionality
 * unchanged to whichever delegate runs.
 */
using System;

using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel.Free;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel
{

public sealed class SearchPanelViewModelFactory
{
	private readonly Func<bool, CompromisedAccountsSearchPanelViewModel> _factory;
	private readonly Func<bool, CompromisedAccountsSearchPanelFreeViewModel> _freeModeFactory;
	public SearchPanelViewModelFactory(Func<bool, CompromisedAccountsSearchPanelViewModel> factory, Func<bool, CompromisedAccountsSearchPanelFreeViewModel> freeModeFactory)
	{
		_factory = Guard.EnsureArgumentIsNotNull(factory, expression: null, "factory");
		_freeModeFactory = Guard.EnsureArgumentIsNotNull(freeModeFactory, expression: null, "freeModeFactory");
	}
	public CompromisedAccountsSearchPanelViewModel Create(bool isFullFunctionality, bool isFree)
	{
		// For example, Create(true, true) calls the free-mode delegate with true, while
		// Create(false, false) calls the regular delegate with false.
		if (isFree)
		{
			return _freeModeFactory(isFullFunctionality);
		}
		return _factory(isFullFunctionality);
	}
}
}
