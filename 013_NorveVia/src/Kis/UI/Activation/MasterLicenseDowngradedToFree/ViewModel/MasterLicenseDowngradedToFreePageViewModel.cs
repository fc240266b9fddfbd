/*
 * View model for the page shown when the master license has been downgraded to free. It offers
 * five commands: buy, open the licenses page on the portal, show support, delete the active
 * license, and move to the free tier after a confirmation. Deleting runs the revoke call on a task
 * and blocks a second delete while the first is in progress. Only a revoke that returns sOk
 * finishes the holder's scenario. While this page is shown, back navigation in the main window is
 * turned off, and it is turned back on when the page is left.
 */
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using NorveVia.Kis.UI.Activation.TrySaas.Services;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Activation.MasterLicenseDowngradedToFree.Services;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using Prism.Regions;
using NorveVia.Kis.UI.MainWindow.Services;

namespace NorveVia.Kis.UI.Activation.MasterLicenseDowngradedToFree.ViewModel
{
	public sealed class MasterLicenseDowngradedToFreePageViewModel : BaseViewModel, INavigationAware, IMainWindowVisualStateAware
	{
		public ICommand BuyCommand { get; }
		public ICommand MigrateToFreeCommand { get; }
		public ICommand ShowMyDaldarioCommand { get; }
		public ICommand DeleteLicenseCommand => _deleteLicenseCommand;
		public ICommand ShowSupportCommand { get; }

		/// <summary>
		/// Raised by MigrateToFreeCommand with two callbacks. Only the confirm callback starts the
		/// Free tier request; the decline callback only writes a log line.
		/// </summary>
		public ConfirmationRequest MigrateToFreeRequest { get; } = new ConfirmationRequest();
		private bool _isDeletingLicense;

		/// <summary>
		/// Raising CanExecuteChanged makes bound controls query the command's canExecute again.
		/// Without it, the delete command would keep showing its old enabled state after the flag
		/// changes.
		/// </summary>
		private void SetIsDeletingLicense(bool value)
		{
			_isDeletingLicense = value;
			_deleteLicenseCommand.RaiseCanExecuteChanged();
		}

		public void OnNavigatedTo(NavigationContext navigationContext)
		{
			// Pairs with OnNavigatedFrom. Leaving the page always sets the flag back to true,
			// whatever it was before the page was entered.
			_navigationController.IsNavigationBackEnabled = false;
		}
		
		public bool IsNavigationTarget(NavigationContext navigationContext)
		{
			// Returning true lets Prism reuse the existing instance of this view for every
			// navigation request to it.
			return true;
		}

		public void OnNavigatedFrom(NavigationContext navigationContext)
		{
			_navigationController.IsNavigationBackEnabled = true;
		}

		public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState()
		{
			return new MainWindowVisualStateConfiguration(
				MainWindowVisualState.VisibleNone,
				this,
				MainWindowVisualType.Colorful
			);
		}

		private static readonly ComponentTracer Trace = ComponentTracer.Get("TrialOrFreeSaasActivation");

		private readonly MainWindowNavigationController _navigationController;
		private readonly DelegateCommand _deleteLicenseCommand;
		public MasterLicenseDowngradedToFreePageViewModel(
			ShellNavigationController navigationCommands,
			ILicensingFacade licensingFacade,
			BrinenoPortalRedirector brinenoPortalRedirector,
			PurchaseCommandExecuter purchaseCommandExecuter,
			TrialOrFreeSaasActivationLauncher migrationLauncher,
			MasterLicenseDowngradedToFreeHolder masterLicenseDowngradedToFreeHolder,
			MainWindowNavigationController navigationController)
		{
			Guard.ArgumentIsNotNull(navigationCommands, "navigationCommands");
			Guard.ArgumentIsNotNull(licensingFacade, "licensingFacade");
			Guard.ArgumentIsNotNull(brinenoPortalRedirector, "brinenoPortalRedirector");
			Guard.ArgumentIsNotNull(purchaseCommandExecuter, "purchaseCommandExecuter");
			Guard.ArgumentIsNotNull(migrationLauncher, "migrationLauncher");
			Guard.ArgumentIsNotNull(masterLicenseDowngradedToFreeHolder, "masterLicenseDowngradedToFreeHolder");
			Guard.ArgumentIsNotNull(navigationController, "navigationController");

			_navigationController = navigationController;

			// The class name is passed as the first argument here and to Buy below.
			ShowMyDaldarioCommand = new NavigateExternalCommand(() => brinenoPortalRedirector.OpenMyLicensesPage(this.GetType().Name));

			ShowSupportCommand = new DelegateCommand(() => navigationCommands.ShowSupport());

			BuyCommand = new DelegateCommand(() => purchaseCommandExecuter.Buy(this.GetType().Name, EmptyPurchaseScenario.Instance));

			// canExecute is false while a revoke is running, so a second click cannot start
			// another revoke.
			_deleteLicenseCommand = new DelegateCommand(canExecuteMethod: () => !_isDeletingLicense, executeMethod: () =>
			{
				Trace.TraceInformation("Deleting active license");
				SetIsDeletingLicense(true);
				// RevokeActiveLicense runs through Task.Factory.StartNew, and its ResultCode
				// reaches the continuation. The flag is cleared before the result is checked, so a
				// failed revoke enables the command again for a retry.
				Task.Factory.StartNew(licensingFacade.RevokeActiveLicense)
					.ContinueOnUi(result =>
					{
						SetIsDeletingLicense(false);
						if (result != ResultCode.sOk)
						{
							Trace.TraceWarning($"Active license delete failed with: {result}");
							return;
						}

						Trace.TraceInformation("Active license deleted");
						// The scenario finishes only on ResultCode.sOk; on failure the user stays
						// on this page.
						masterLicenseDowngradedToFreeHolder.FinishScenario();
					});
			
			});
			// Executing this does not start activation directly. It raises MigrateToFreeRequest,
			// and only the confirmed path calls StartActivation with RequestTier.Free.
			MigrateToFreeCommand =
				new DelegateCommand(() =>
				{
					MigrateToFreeRequest.Raise(
						() =>
						{
							Trace.TraceInformation("Migration to free is confirmed, start requesting FREE tier");
							migrationLauncher.StartActivation(RequestTier.Free);
						},
						() => Trace.TraceInformation("Migration to free is not confirmed"));
				});
		}
	}
}
