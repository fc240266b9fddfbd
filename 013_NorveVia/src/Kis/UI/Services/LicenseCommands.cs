/*
 * Builds the WPF commands that a license-management view binds to, each routing to shell
 * navigation, purchase, licensing, updater or portal services. A shared IsActionRunning flag is
 * set while an async command built by GetAsyncCommand is in flight. Commands built through
 * GetAsyncCommand, CreateExternalCommand and the Action or generic CreateCommand overloads report
 * that they cannot execute while the flag is set. SetActionIsRunning raises ActionRunningChanged
 * and re-queries the commands held in the action map. Product-state and license-state events
 * re-query the subscription and blacklist commands on the UI thread, and the constructor must
 * build every command before CreateLicenseActions maps them for GetCommand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.LicenseManager.ViewModel;
using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Password;
using NorveVia.UI.Platform.Services.Tasks.Updater;

namespace NorveVia.Kis.UI.Services
{
	public sealed class LicenseCommands
	{
		/// <summary>
		/// Static, so every instance writes to the same "Licensing" tracer.
		/// </summary>
		private static readonly ComponentTracer Trace = ComponentTracer.Get("Licensing");

		private readonly ProductType _productType;
		private readonly ILicensingFacade _licensingFacade;
		private readonly ActiveLicenseStateProvider _activeLicenseStateProvider;
		private readonly PurchaseCommandExecuter _purchaseCommandExecuter;
		private readonly ShellNavigationController _shellNavigationController;
		private readonly DelegateCommand _updateBlacklist;
		private readonly DelegateCommand _updateSubscription;
		private readonly IUcpClient _ucpClient;
		/// <summary>
		/// Resolved only when a disconnect runs for a product whose type reports IsZennonix.
		/// </summary>
		private readonly Lazy<IPasswordAllowanceChecker> _passwordAllowanceChecker;

		public ICommand ShowLicenseAdditionalInfo { get; }

		public ICommand AddCodeToMyK { get; }

		public ICommand DeletePrimaryLicenseAsync { get; }

		public ICommand GoToSupport { get; }

		public ICommand UpdateBlacklist => _updateBlacklist;

		public ICommand ReplaceLicense { get; }

		public ICommand ActivateFreeLicense { get; }

		public ICommand ShowMyDaldario { get; }

		public ICommand UpdateSubscriptionAsync => _updateSubscription;

		public ICommand ChangeLicenseTier { get; }

		public ICommand ChooseLicense { get; }

		public ICommand Reactivate { get; }

		public ICommand EditPaymentDetails { get; }

		/// <summary>
		/// Set to true when an async command starts and cleared in its UI continuation; only
		/// SetActionIsRunning changes it.
		/// </summary>
		public bool IsActionRunning
		{
			get;
			private set;
		}

		/// <summary>
		/// Raised on every SetActionIsRunning call, carrying the new flag value, even when the
		/// value is unchanged.
		/// </summary>
		public event DataEventHandler<bool> ActionRunningChanged;

		/// <summary>
		/// Stays null until CreateLicenseActions runs at the end of the constructor;
		/// SetActionIsRunning and GetCommand both read it.
		/// </summary>
		private Dictionary<ActionType, ICommand> _licenseActions;

		public LicenseCommands(ShellNavigationController shellNavigationController, ILicensingFacade licensingFacade, ITicketUpdater ticketUpdater, UpdaterTask updaterTask, ProductUrlProvider productUrlProvider, PurchaseCommandExecuter purchaseCommandExecuter, ActiveLicenseStateProvider activeLicenseStateProvider, BrinenoPortalRedirector brinenoPortalRedirector, Func<IReactivationController> reactivationControllerFactory, ProductStatesProvider productStatesProvider, IUcpClient ucpClient, ProductType productType, Lazy<IPasswordAllowanceChecker> passwordAllowanceChecker)
		{
			Guard.ArgumentIsNotNull(shellNavigationController, "shellNavigationController");
			Guard.ArgumentIsNotNull(licensingFacade, "licensingFacade");
			Guard.ArgumentIsNotNull(ticketUpdater, "ticketUpdater");
			Guard.ArgumentIsNotNull(updaterTask, "updaterTask");
			Guard.ArgumentIsNotNull(productUrlProvider, "productUrlProvider");
			Guard.ArgumentIsNotNull(purchaseCommandExecuter, "purchaseCommandExecuter");
			Guard.ArgumentIsNotNull(activeLicenseStateProvider, "activeLicenseStateProvider");
			Guard.ArgumentIsNotNull(brinenoPortalRedirector, "brinenoPortalRedirector");
			Guard.ArgumentIsNotNull(reactivationControllerFactory, "reactivationControllerFactory");
			Guard.ArgumentIsNotNull(productStatesProvider, "productStatesProvider");
			Guard.ArgumentIsNotNull(ucpClient, "ucpClient");
			Guard.ArgumentIsNotNull(passwordAllowanceChecker, "passwordAllowanceChecker");
			_productType = productType;
			_ucpClient = ucpClient;
			_licensingFacade = licensingFacade;
			_activeLicenseStateProvider = activeLicenseStateProvider;
			_purchaseCommandExecuter = purchaseCommandExecuter;
			_shellNavigationController = shellNavigationController;
			_passwordAllowanceChecker = passwordAllowanceChecker;
			// The revoke command goes through GetAsyncCommand, so it sets IsActionRunning while
			// the facade call is pending.
			DeletePrimaryLicenseAsync = GetRevokeActiveLicenseCommand();
			// Enabled only while the product state is not Activated and no action is running.
			_updateSubscription = GetAsyncCommand(() => ticketUpdater.UpdateTicketAsync(isSystemRetry: false), null, delegate
			{
				return !productStatesProvider.IsProductStateSet(ProductState.Activated);
			});
			// The state change may be raised off the UI thread, so the can-execute refresh is
			// marshalled through Executers.InUiAsync.
			productStatesProvider.ProductStateChanged += delegate
			{
				Executers.InUiAsync(delegate
				{
					_updateSubscription.RaiseCanExecuteChanged();
				});
			};
			ShowLicenseAdditionalInfo = CreateCommand(delegate
			{
				shellNavigationController.ShowLicenseAdditionalInfo();
			});
			// The browser launch is started and not awaited, so the command returns before the
			// page opens.
			GoToSupport = CreateExternalCommand(delegate
			{
				WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.KeyErrorLink("LicenseManager"));
			}, () => true);
			ReplaceLicense = CreateCommand(delegate
			{
				shellNavigationController.ShowActivationScenarioWizard(ActivationScenarioType.ReplaceActiveLicense, EmptyPurchaseScenario.Instance);
			});
			ActivateFreeLicense = CreateCommand(delegate
			{
				shellNavigationController.ShowActivationScenarioWizard(EmptyPurchaseScenario.Instance);
			});
			ChangeLicenseTier = CreateCommand(delegate
			{
				shellNavigationController.ShowExtendProtectionPromo(EmptyPurchaseScenario.Instance);
			});
			ShowMyDaldario = CreateExternalCommand(delegate
			{
				brinenoPortalRedirector.OpenMyLicensesPage(GetType().Name, true);
			}, () => true);
			// Starts the updater with a System initiator, then shows the updater view; enabled
			// only while IsUpdateAllowed, re-queried on UpdaterLevelChanged by SubscribeEvents.
			_updateBlacklist = CreateCommand(delegate
			{
				updaterTask.Start(RequestInitiatorType.System);
				shellNavigationController.ShowUpdater(EmptyPurchaseScenario.Instance);
			}, () => activeLicenseStateProvider.IsUpdateAllowed);
			AddCodeToMyK = CreateCommand(delegate
			{
				shellNavigationController.ShowActivationScenarioWizard(ActivationScenarioType.AddCodeToMyK, EmptyPurchaseScenario.Instance);
			});
			ChooseLicense = CreateCommand(delegate
			{
				shellNavigationController.ShowActivationScenarioWizard(ActivationScenarioType.ChooseLicenseFromLicenseManager, EmptyPurchaseScenario.Instance);
			});
			Reactivate = CreateCommand(delegate
			{
				// Creates a new reactivation controller on each execution; the result code is only
				// traced.
				TraceRemoteCommandResult(reactivationControllerFactory().TryStartReactivation(), "TryStartReactivation");
			});
			EditPaymentDetails = CreateCommand(delegate
			{
				_purchaseCommandExecuter.EditPaymentMethod(GetType().Name, EmptyPurchaseScenario.Instance);
			});
			// Must come after every command property is assigned, because the dictionary captures
			// the property values at the moment it is built; earlier, the map would hold nulls.
			CreateLicenseActions();
			SubscribeEvents();
		}

		public void ExtendProtection(PurchaseScenario scenario)
		{
			_shellNavigationController.ShowExtendProtectionPromo(scenario);
		}

		public void PurchaseLicense(PurchaseScenario scenario)
		{
			_purchaseCommandExecuter.IpmBuy("LicenseManager", scenario);
		}

		public void ActivatePrimaryLicense(PurchaseScenario scenario)
		{
			_shellNavigationController.ShowActivationScenarioWizard(ActivationScenarioType.ActivateLicense, scenario);
		}

		public void ShowProviderSite(PurchaseScenario scenario)
		{
			_purchaseCommandExecuter.ShowProviderSite("LicenseManager", scenario);
		}

		/// <summary>
		/// Throws KeyNotFoundException for an ActionType absent from the map; UpdateBases and
		/// UpdateBlacklist return the same command, as do ActivateFreeLicense and RenewFreeLicense.
		/// </summary>
		public ICommand GetCommand(ActionType actionType)
		{
			return _licenseActions[actionType];
		}

		/// <summary>
		/// Enabled while the client reports a connection and no action is running. For IsZennonix
		/// products the password checker is asked first, and a refusal returns eOperationCanceled
		/// without opening the wizard. Otherwise the wizard task is mapped to sOk by a ContinueWith
		/// that runs on any completion, faulted or cancelled included.
		/// </summary>
		public DelegateCommand GetUcpDisconnectCommand(Action onUnregister)
		{
			Func<bool> canExecute = () => _ucpClient.IsConnected();
			Func<Task<ResultCode>> action = () =>
			{
				bool flag = true;
				if (_productType.IsZennonix())
				{
					flag = _passwordAllowanceChecker.Value.CheckActionAllowed(SecureDesktopRequestReason.Ucp_DisconnectDevice);
				}

				if (!flag)
				{
					Trace.TraceInformation("Disconnect was cancelled via secure desktop");
					return Task.FromResult(ResultCode.eOperationCanceled);
				}

				return _shellNavigationController.ShowScenarioWizardForDisconnectUcp(onUnregister)
					.ContinueWith((Task _) => ResultCode.sOk);
			};
			return GetAsyncCommand(action, canExecute: canExecute);
		}

		private DelegateCommand GetRevokeActiveLicenseCommand()
		{
			// A result of False is traced as a user cancel; any other result, success included, is
			// traced as a warning.
			return GetAsyncCommand(() => _licensingFacade.RevokeActiveLicenseAndActivateInternetFreeLicenseAsync(), delegate(ResultCode result)
			{
				if (result == ResultCode.False)
				{
					Trace.TraceInformation("User canceled revoke");
					return;
				}
				Trace.TraceWarning($"RevokeActiveLicense completed with: {result}");
			});
		}

		/// <summary>
		/// Sets IsActionRunning before calling the action, so a second click is refused while the
		/// first task is pending. When the task finishes, the UI continuation clears the flag and
		/// then passes the result to finalize. A null canExecute counts as true; for example, the
		/// subscription command with the product Activated gets false from its predicate and stays
		/// disabled.
		/// </summary>
		private DelegateCommand GetAsyncCommand<T>(Func<Task<T>> action, Action<T> finalize = null, Func<bool> canExecute = null)
		{
			return new DelegateCommand(delegate
			{
				SetActionIsRunning(value: true);
				action().ContinueOnUi(delegate(T result)
				{
					SetActionIsRunning(value: false);
					finalize?.Invoke(result);
				});
			}, () => !IsActionRunning && (canExecute?.Invoke() ?? true));
		}

		private DelegateCommand CreateCommand(Action action)
		{
			return CreateCommand(action, () => true);
		}

		private DelegateCommand CreateExternalCommand(Action action, Func<bool> canExecute)
		{
			// Same running-flag guard as CreateCommand, but builds a NavigateExternalCommand.
			return new NavigateExternalCommand(action, () => !IsActionRunning && canExecute());
		}

		private DelegateCommand CreateCommand(Action action, Func<bool> canExecute)
		{
			return new DelegateCommand(action, () => !IsActionRunning && canExecute());
		}

		private DelegateCommand<T> CreateCommand<T>(Action<T> action, Func<T, bool> canExecute)
		{
			// The parameter is passed through to canExecute after the running-flag check
			// short-circuits.
			return new DelegateCommand<T>(action, (T parameter) => !IsActionRunning && canExecute(parameter));
		}

		private void SubscribeEvents()
		{
			// The handler may run off the UI thread, so RaiseCanExecuteChanged is posted to the UI
			// thread.
			_activeLicenseStateProvider.UpdaterLevelChanged += delegate
			{
				Executers.InUiAsync(_updateBlacklist.RaiseCanExecuteChanged);
			};
		}

		/// <summary>
		/// Re-queries only the DelegateCommand values in _licenseActions. Commands outside the map,
		/// such as ChooseLicense or a command from GetUcpDisconnectCommand, are not refreshed here.
		/// </summary>
		private void SetActionIsRunning(bool value)
		{
			IsActionRunning = value;
			this.ActionRunningChanged?.Invoke(this, new DataEventArgs<bool>(IsActionRunning));
			_licenseActions.Values.OfType<DelegateCommand>().ForEach(delegate(DelegateCommand d)
			{
				d.RaiseCanExecuteChanged();
			});
		}

		private void CreateLicenseActions()
		{
			_licenseActions = new Dictionary<ActionType, ICommand>
			{
				[ActionType.AddCodeToMyK] = AddCodeToMyK,
				[ActionType.UpdateBases] = UpdateBlacklist,
				[ActionType.UpdateBlacklist] = UpdateBlacklist,
				[ActionType.Support] = GoToSupport,
				[ActionType.UpdateSubscriptionStatus] = UpdateSubscriptionAsync,
				[ActionType.ReplaceLicense] = ReplaceLicense,
				[ActionType.DeleteActiveLicense] = DeletePrimaryLicenseAsync,
				[ActionType.ActivateFreeLicense] = ActivateFreeLicense,
				[ActionType.RenewFreeLicense] = ActivateFreeLicense
			};
		}

		/// <summary>
		/// Returns true when the result is not sOk. For example, sOk gives a debug line and false,
		/// while eOperationCanceled gives a warning and true.
		/// </summary>
		private bool TraceRemoteCommandResult(ResultCode result, string command)
		{
			if (result != ResultCode.sOk)
			{
				Trace.TraceWarning($"{command} failed with: {result}");
			}
			else
			{
				Trace.TraceDebug($"{command} succeeded");
			}
			return result != ResultCode.sOk;
		}

		private DelegateCommand GetAsyncCommand(Func<ResultCode> action, string command)
		{
			// Task.Run moves the synchronous ResultCode call off the calling thread; the boolean
			// outcome goes to GetAsyncCommand with no finalize, so only the trace remains.
			Func<Task<bool>> action2 = () => Task.Run(() => TraceRemoteCommandResult(action(), command));
			return GetAsyncCommand(action2);
		}

		/// <summary>
		/// Runs the action synchronously on the calling thread and has no IsActionRunning guard or
		/// can-execute predicate.
		/// </summary>
		private DelegateCommand CreateCommand(Func<ResultCode> action, string command)
		{
			return new DelegateCommand(delegate
			{
				TraceRemoteCommandResult(action(), command);
			});
		}

		/// <summary>
		/// A False result traces a cancel and returns before onDefault; any other result traces a
		/// warning and then invokes onDefault when one is given.
		/// </summary>
		private void OnActiveLicenseRevoked(ResultCode result, Action onReplace, Action onDefault = null)
		{
			if (result == ResultCode.False)
			{
				Trace.TraceInformation("User canceled disconnect");
				return;
			}
			Trace.TraceWarning($"RevokeActiveLicense completed with: {result}");
			onDefault?.Invoke();
		}
	}
}
