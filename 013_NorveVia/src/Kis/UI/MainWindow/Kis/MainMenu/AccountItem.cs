/*
 * Main-menu entry for the account page that tracks the account shown and the license state. The
 * constructor waits for loadModulesStage to finish before it reads the lazy license-state
 * provider, then completes _initializationPassedTask with it. Activate subscribes to the three
 * UcpService account events, and a continuation on that task subscribes to the provider's Changed
 * event and pushes the current states at once. UpdateLicenseDetails drops states equal to the last
 * ones applied; otherwise it builds a status view model and sets HasWarning and
 * LicenseStatusViewModel on the UI thread. Deactivate removes the same handlers, and the license
 * handler is removed through the same task.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Threading;
using JetBrains.Annotations;
using NorveVia.Kis.BL.Contracts.Account;
using NorveVia.Kis.BL.Contracts.Account.Attributes;
using NorveVia.Kis.BL.Contracts.Account.Models;
using NorveVia.Kis.UI.MainWindow.Controls.MainMenu;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Licensing.Services;
using NorveVia.Kis.UI.Licensing.ViewModel.Notifications;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Enums.Ucp;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Eka.Extensions.Objects;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using Prism.Regions;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;


namespace NorveVia.Kis.UI.MainWindow.Kis.MainMenu
{
	public sealed class AccountItem : NavigationItemBase
	{
		/// <summary>
		/// Last license states applied, compared with StructuralEquals so repeated events with
		/// equal states do nothing.
		/// </summary>
		private LicenseStates _licenseStates;
		private bool _hasWarning;
		private readonly UcpService _brinenoService;
		private IDetailedLicenseStateProvider _detailedLicenseStateProvider;
		/// <summary>
		/// Gate for everything that needs the provider: Activate and Deactivate chain onto its
		/// Task, so calls made before the modules load wait for SetResult and calls made later
		/// continue at once.
		/// </summary>
		private readonly TaskCompletionSource<IDetailedLicenseStateProvider> _initializationPassedTask = new TaskCompletionSource<IDetailedLicenseStateProvider>();
		private LicenseCheckStatusViewModel _licenseStatusViewModel;
		private readonly LicenseStatusFactory _licenseStatusFactory;
		private readonly PurchaseScenarioHolder _purchaseScenarioHolder;

		public AccountItem(ShellNavigationController navigationController, MainWindowNavigationBlockingViewBase mainWindowNavigationBlocking, UcpService brinenoService, ProductType productType, Lazy<IDetailedLicenseStateProvider> detailedLicenseStateProvider, LoadModulesStage loadModulesStage, LicenseStatusFactory licenseStatusFactory, PurchaseScenarioHolder purchaseScenarioHolder, IRegionManager regionManager)
			: base(mainWindowNavigationBlocking, navigationController, regionManager)
		{
			// The Lazy is only checked here; its Value is not read until the load-modules
			// continuation runs, so the provider is not built during construction.
			Guard.ArgumentIsNotNull(detailedLicenseStateProvider, nameof(detailedLicenseStateProvider));
			Guard.ArgumentIsNotNull(loadModulesStage, nameof(loadModulesStage));

			_brinenoService = Guard.EnsureArgumentIsNotNull(brinenoService, nameof(brinenoService));
			_licenseStatusFactory = Guard.EnsureArgumentIsNotNull(licenseStatusFactory, nameof(licenseStatusFactory));
			_purchaseScenarioHolder = Guard.EnsureArgumentIsNotNull(purchaseScenarioHolder, nameof(purchaseScenarioHolder));

			Trace = ComponentTracer.Get("MainWindow", this);
			ProductType = productType;
			loadModulesStage
				.ContinueWith(() =>
				{
					Trace.TraceMethodInfo("Load modules stage finished", ".ctor");
					_detailedLicenseStateProvider = detailedLicenseStateProvider.Value;
					// Completing the task releases any license subscription or unsubscription
					// queued by an earlier Activate or Deactivate.
					_initializationPassedTask.SetResult(detailedLicenseStateProvider.Value);
				}
				);
		}

		public ProductType ProductType { get; }

		public bool HasWarning
		{
			get => _hasWarning;
			private set
			{
				Trace.TraceMethodInfo($"changed to {value}");
				_hasWarning = value;
				RaisePropertyChanged();
			}
		}

		public string BrinenoAccount => _brinenoService.OwnerId;

		public LicenseCheckStatusViewModel LicenseStatusViewModel
		{
			get => _licenseStatusViewModel;
			private set
			{
				_licenseStatusViewModel = value;
				LicenseStatusTracer.TraceLicenseNotification("MainMenu: LicenseStatusViewModel", _licenseStatusViewModel);
				RaisePropertyChanged();
			}
		}

		public override void Activate()
		{
			base.Activate();

			_brinenoService.ConnectionStatusChanged += OnUcpConnectionChanged;
			_brinenoService.AccountChanged += OnAccountChanged;
			_brinenoService.AccountActivationStatusChanged += OnAccountActivationStateChanged;

			// The continuation may run off the UI thread, which is why UpdateLicenseDetails sends
			// its property changes through Executers.InUiAsync.
			_initializationPassedTask.Task.ContinueWith(t =>
			{
				t.Result.Changed += OnLicenseDetailsChanged;
				// Seeds the item with the provider's current states; if they equal the last
				// applied states, the update only traces and returns.
				UpdateLicenseDetails(t.Result.LicenseStates, "IActivationAware");
			}
			);
		}

		public override void Deactivate()
		{
			_brinenoService.ConnectionStatusChanged -= OnUcpConnectionChanged;
			_brinenoService.AccountChanged -= OnAccountChanged;
			_brinenoService.AccountActivationStatusChanged -= OnAccountActivationStateChanged;

			// Unsubscribing is deferred through the same task, so it runs only once the provider
			// exists.
			_initializationPassedTask.Task.ContinueWith(t =>
			{
				t.Result.Changed -= OnLicenseDetailsChanged;
			}
			);

			base.Deactivate();
		}

		/// <summary>
		/// The account item is enabled in every state.
		/// </summary>
		protected override bool GetEnabliness()
		{
			return true;
		}

		protected override void Navigate(IShellMainWindowNavigationController viewNavigator)
		{
			viewNavigator.ShowAccountPage(EmptyPurchaseScenario.Instance);
		}

		private void UpdateBrinenoAccount()
		{
			RaisePropertyChanged(nameof(BrinenoAccount));
		}

		private void UpdateLicenseDetails(LicenseStates states, [NotNull] string source)
		{
			// For example, an event carrying states structurally equal to _licenseStates gives
			// hasChanged false; the trace gets the suffix " skipped" and the method returns before
			// touching the view model.
			var hasChanged = !((object)_licenseStates).StructuralEquals(states);
			var skipMessage = hasChanged ? "" : " skipped";
			Trace.TraceMethodInfo($"{nameof(UpdateLicenseDetails)} source={source}{skipMessage} ({states.PrimaryLicenseState?.Status})\r\n{states.Dump()}");
			if (!hasChanged)
				return;

			_licenseStates = states;
			// HasWarning is true only when a primary license state exists and its
			// IsImportantNotification is true; a null primary state gives false.
			var hasWarning = states.PrimaryLicenseState?.IsImportantNotification == true;
			// The view model is built on the calling thread; only the two property assignments are
			// marshalled to the UI thread, and both use values captured here.
			var vm = _licenseStatusFactory.CreatePrimaryLicenseStatus(states, _purchaseScenarioHolder, ProductArea.None);
			Executers.InUiAsync(() =>
			{
				HasWarning = hasWarning;
				LicenseStatusViewModel = vm;
			});
		}

		/// <summary>
		/// All three account events just refresh BrinenoAccount, which is read live from the service
		/// rather than cached.
		/// </summary>
		private void OnUcpConnectionChanged(object a, DataEventArgs<UcpConnectionStatus> dataEventArgs)
		{
			Trace.TraceMethodInfo($"Ucp connection status changed to {dataEventArgs.Value}");
			UpdateBrinenoAccount();
		}

		private void OnAccountChanged(object a, DataEventArgs<string> dataEventArgs)
		{
			Trace.TraceMethodInfo($"Brineno account changed to {dataEventArgs.Value.ToSensitiveTracesRepresentation()}");
			UpdateBrinenoAccount();
		}

		private void OnAccountActivationStateChanged(object a, EventArgs args)
		{
			Trace.TraceMethodInfo($"Brineno account state changed");
			UpdateBrinenoAccount();
		}

		/// <summary>
		/// License events go through the same equality check as the initial push on activation.
		/// </summary>
		private void OnLicenseDetailsChanged(object a, DataEventArgs<LicenseStates> args)
		{
			UpdateLicenseDetails(args.Value, "License details changed event");
		}

		private ComponentTracer Trace { get; }
	}
}
