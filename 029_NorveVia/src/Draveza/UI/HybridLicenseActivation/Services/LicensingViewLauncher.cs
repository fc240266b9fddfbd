/*
 * Opens licensing screens through three navigation services held as Lazy wrappers, each resolved
 * only when a method first needs it. Most methods show a page in the main window, and the account
 * page is shown as a purchase view tied to a scenario. The additional-info method opens a separate
 * window. Activation goes through the chat launcher, and its task is returned to the caller.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Activation.MasterLicenseDowngradedToFree.View;
using NorveVia.Kis.UI.Activation.TrySaas.View;
using NorveVia.Kis.UI.Chat.Services;
using NorveVia.Kis.UI.Licensing.View;
using NorveVia.Kis.UI.Licensing.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Services;

public sealed class LicensingViewLauncher : ILicensingViewLauncher
{
	public LicensingViewLauncher(Lazy<WindowLauncher> windowLauncher, Lazy<IChatViewLauncher> chatViewLauncher, Lazy<NavigationInMainWindow> navigationInMainWindow)
	{
		Guard.ArgumentIsNotNull(windowLauncher, null, nameof(windowLauncher));
		Guard.ArgumentIsNotNull(chatViewLauncher, null, nameof(chatViewLauncher));
		Guard.ArgumentIsNotNull(navigationInMainWindow, null, nameof(navigationInMainWindow));
		_windowLauncher = windowLauncher;
		_chatViewLauncher = chatViewLauncher;
		_navigationInMainWindow = navigationInMainWindow;
	}

	public void ShowAccountPage(PurchaseScenario scenario)
	{
		_navigationInMainWindow.Value.ShowPurchaseViewInMainWindow<AccountPage>(scenario, null, null, null, true, default);
	}

	public void ShowConnectedDevices()
	{
		_navigationInMainWindow.Value.ShowInMainWindow<ConnectedDevicesPage>(null, null, null, default);
	}

	public void ShowLicenseDetails()
	{
		_navigationInMainWindow.Value.ShowInMainWindow<LicenseDetailsPage>(null, null, null, default);
	}

	public void ShowLicenseAdditionalInfo()
	{
		// Unlike the page methods, this opens a separate window through WindowLauncher rather than
		// navigating the main window.
		_windowLauncher.Value.ShowWindow<DetailedLicenseInformationWindow, DetailedLicenseInformationViewModel>(null, null, null);
	}

	public Task ShowActivationScenarioWizard(LicenseActivationContext context, PurchaseScenario scenario)
	{
		// The context travels only as a dictionary entry under the key activationScenarioContext,
		// so any change to that key string must match whatever reads the parameters.
		return ShowActivationScenarioWizard(scenario, new Dictionary<string, object> { ["activationScenarioContext"] = context });
	}

	public void ShowMasterLicenseDowngradedToFreePage()
	{
		_navigationInMainWindow.Value.ShowInMainWindow<MasterLicenseDowngradedToFreePage>(null, null, null, default);
	}

	public void ShowTrialOrFreeSaasActivationWizard()
	{
		_navigationInMainWindow.Value.ShowInMainWindow<TrialOrFreeSaasActivationWizard>(null, null, null, default);
	}

	public void ShowBetaEolPage()
	{
		_navigationInMainWindow.Value.ShowInMainWindow<BetaEolView>(null, null, null, default);
	}

	/// <summary>
	/// Private overload that takes ready-made parameters. The public overload builds them, and the
	/// returned task is the chat launcher's own, not awaited here.
	/// </summary>
	private Task ShowActivationScenarioWizard(PurchaseScenario scenario, Dictionary<string, object> parameters)
	{
		return _chatViewLauncher.Value.ShowActivationChat(scenario, parameters);
	}

	private readonly Lazy<WindowLauncher> _windowLauncher;

	private readonly Lazy<IChatViewLauncher> _chatViewLauncher;

	private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;
}
