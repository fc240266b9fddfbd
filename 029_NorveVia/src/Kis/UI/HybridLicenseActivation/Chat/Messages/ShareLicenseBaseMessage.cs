/*
 * Base class for chat messages in the license-sharing flow that decide where the user goes when
 * leaving the message other than by closing the window. When a license is active, the wizard
 * scenario is cancelled and the dashboard is shown. Without an active license, a subclass that
 * opts in opens the license-manager choice wizard instead. In every other case the base exit
 * behaviour applies.
 */
using System.Runtime.CompilerServices;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages;

public abstract class ShareLicenseBaseMessage<THandler> : LicenseActivationMessageItem<THandler>
	where THandler : class, IHybridActivationHandler
{
	private readonly ViewNavigator _viewNavigator;

	private readonly IActiveLicenseStateProvider _activeLicenseStateProvider;

	private bool _checkOnExit = true;

	/// <summary>
	/// Defaults to false. A subclass overrides it to true to open the license-manager choice wizard
	/// on exit when no license is active.
	/// </summary>
	protected virtual bool ChooseLicenseOnNoLicense => false;

	/// <summary>
	/// Queried from the provider on each access rather than stored, so OnExit sees the state at the
	/// moment of exit.
	/// </summary>
	protected bool HasActiveLicense => _activeLicenseStateProvider.HasActiveLicense;

	protected ShareLicenseBaseMessage(THandler handler, IWizardViewModel wizardViewModel, IActiveLicenseStateProvider activeLicenseStateProvider, ViewNavigator viewNavigator)
		: base(handler, wizardViewModel)
	{
		_viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
		_activeLicenseStateProvider = Guard.EnsureArgumentIsNotNull(activeLicenseStateProvider);
	}

	public override NorveVia.Kis.UI.Chat.Common.ExitBehaviour OnExit(bool isOnWindowClose)
	{
		// Closing the window bypasses all redirection below.
		if (isOnWindowClose)
		{
			return base.OnExit(isOnWindowClose);
		}
		// Checked before ChooseLicenseOnNoLicense, so an active license always leads to the
		// dashboard, even in subclasses that opt in.
		if (HasActiveLicense)
		{
			WizardViewModel.CancelScenario();
			_viewNavigator.ShowDashboard();
			// Custom tells the caller that navigation has already been handled here.
			return NorveVia.Kis.UI.Chat.Common.ExitBehaviour.Custom;
		}
		if (ChooseLicenseOnNoLicense)
		{
			_viewNavigator.ShowActivationScenarioWizard(ActivationScenarioType.ChooseLicenseFromLicenseManager, EmptyPurchaseScenario.Instance, ActivationScenarioFlags.BuyAsAdditionalLicense);
			return NorveVia.Kis.UI.Chat.Common.ExitBehaviour.Custom;
		}
		return base.OnExit(isOnWindowClose);
	}
}
