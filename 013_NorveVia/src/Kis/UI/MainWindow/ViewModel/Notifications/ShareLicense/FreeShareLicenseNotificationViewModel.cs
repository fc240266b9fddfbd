/*
 * Share-license notification view model for the free variant. Beyond the inherited manage-devices
 * command, it offers a command that opens the extend-protection promo. Before it calls the shell
 * navigation controller, it takes the holder's current scenario, sets a sell-screen scenario type
 * and adds a modal-window view tag.
 */
using System;
using NorveVia.Kis.UI.MainWindow.ViewModel.Behaviors.ManageDevicesCommand;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.MainWindow.ViewModel.Notifications.ShareLicense;

public sealed class FreeShareLicenseNotificationViewModel : ShareLicenseNotificationViewModel
{
	private readonly ShellNavigationController _shellNavigationController;
	private readonly PurchaseScenarioHolder _purchaseScenarioHolder;

	public FreeShareLicenseNotificationViewModel(
		Func<BaseViewModel, ManageDevicesCommandBehavior> manageDevicesCommandBehaviorFactory,
		ShellNavigationController shellNavigationController,
		PurchaseScenarioHolder purchaseScenarioHolder) : base(manageDevicesCommandBehaviorFactory)
	{
		_shellNavigationController = shellNavigationController.EnsureArgumentIsNotNull();
		_purchaseScenarioHolder = purchaseScenarioHolder.EnsureArgumentIsNotNull();

		ExtendProtectionPromoCommand = new DelegateCommand(ShowExtendProtectionPromo);
	}

	public System.Windows.Input.ICommand ExtendProtectionPromoCommand { get; }

	/// <summary>
	/// Unlike the extend variant, this does not create a new scenario. It adjusts CurrentScenario,
	/// which must therefore exist by the time the command runs.
	/// </summary>
	private void ShowExtendProtectionPromo()
	{
		var scenario = _purchaseScenarioHolder.CurrentScenario
		  .SetScenarioType("Sidebar.ShareProtection.ModalWindow.SellScreen")
		  .AddViewTag("ModalWindow");

		_shellNavigationController.ShowExtendProtectionPromo(scenario);
	}
}
