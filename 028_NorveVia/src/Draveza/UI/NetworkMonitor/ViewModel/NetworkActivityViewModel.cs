/*
 * Drives the network activity page. Each Update copies the total receive and send rates and turns
 * every AppStatistics entry into a per-process item that holds its visible connections. It then
 * drops processes left with no connections, and those the recognizer flags as product applications
 * unless ShowDravezaConnections is set, and syncs the rest into the list that ActivityTreeModel
 * shows as a process-to-connections tree. The selection is saved before that sync and reassigned
 * after it. Activate and Deactivate attach and detach the handlers that turn service state and
 * firewall setting changes into property and can-execute notifications.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using NorveVia.Kis.UI.ApplicationControl.ViewModel;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;
using NorveVia.Kis.UI.NetworkMonitor.Model;
using NorveVia.Kis.UI.NetworkMonitor.Service;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Kis.UI.Services.Factory;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Core.Extensions;
using DummyCallback = NorveVia.Kis.UI.ApplicationControl.ViewModel.DummyCallback;

namespace NorveVia.Kis.UI.NetworkMonitor.ViewModel
{
	public sealed class NetworkActivityViewModel : BaseViewModel, IActivationAware
	{
		private readonly IApplicationControlSessionFactory _applicationControlSessionFactory;
		private readonly NetworkActivityService _networkActivityService;
		/// <summary>
		/// ActivityTreeModel wraps this same collection, and Update changes it in place through a
		/// sync instead of replacing it, so the tree keeps observing one instance.
		/// </summary>
		private readonly ObservableCollection<ProcessViewModel> _processList;

		/// <summary>
		/// Keyed by unique PID; built once in the constructor, so every Update gets the same item
		/// for a PID that is still running.
		/// </summary>
		private readonly Func<ulong, ProcessViewModel> _processViewModelFactory;
		private readonly ConnectionViewModelFactory _connectionViewModelFactory;
		private readonly ProductApplicationRecognizer _productApplicationRecognizer;
		private readonly IPlatformSettingsManager _settingsManager;

		/// <summary>
		/// Firewall settings are taken from the settings manager once. Their Enabled flag gates
		/// ActivateFirewallSettingsCommand, and their Changed event is subscribed only between
		/// Activate and Deactivate.
		/// </summary>
		private readonly PragueProfileSettings<CHipsSettings> _firewallSettingsController;

		/// <summary>
		/// Null until the selection is set; a null value means no selection is known, and Update
		/// keeps it null.
		/// </summary>
		private ObservableCollection<object> _selectedItems;
		private ulong _totalDownloadSpeed;
		private ulong _totalUploadSpeed;

		public NetworkActivityViewModel(
			NetworkActivityViewSettings viewSettings,
			NetworkActivityService networkActivityService,
			ProcessInfoViewModelFactory processInfoViewModelFactory,
			ApplicationInfoViewModelFactory applicationInfoViewModelFactory,
			ConnectionViewModelFactory connectionViewModelFactory,
			ProductApplicationRecognizer productApplicationRecognizer,
			IApplicationControlSessionFactory applicationControlSessionFactory,
			IPlatformSettingsManager settingsManager,
			IApplicationControlViewLauncher viewNavigator,
			Services.ViewNavigation.IViewNavigator settingsNavigator,
			NetworkMonitorCommandProvider commandProvider)
		{
			Guard.ArgumentIsNotNull(viewSettings);
			Guard.ArgumentIsNotNull(networkActivityService);
			Guard.ArgumentIsNotNull(processInfoViewModelFactory);
			Guard.ArgumentIsNotNull(applicationInfoViewModelFactory);
			Guard.ArgumentIsNotNull(connectionViewModelFactory);
			Guard.ArgumentIsNotNull(productApplicationRecognizer);
			Guard.ArgumentIsNotNull(applicationControlSessionFactory);
			Guard.ArgumentIsNotNull(settingsManager);
			Guard.ArgumentIsNotNull(viewNavigator);
			Guard.ArgumentIsNotNull(settingsNavigator);
			Guard.ArgumentIsNotNull(commandProvider);

			ViewSettings = viewSettings;
			_networkActivityService = networkActivityService;
			_connectionViewModelFactory = connectionViewModelFactory;
			_productApplicationRecognizer = productApplicationRecognizer;
			_applicationControlSessionFactory = applicationControlSessionFactory;
			_settingsManager = settingsManager;
			_firewallSettingsController = settingsManager.FirewallSettings;
			_processList = new ObservableCollection<ProcessViewModel>();
			// Passing the backing collection rather than a copy is what lets later syncs reach the
			// tree.
			ActivityTreeModel = new NetworkActivityTreeModel(_processList);

			// One view model per process for the page's lifetime, so the list sync keeps the
			// instances (and their connections) the view already shows.
			_processViewModelFactory = NorveVia.UI.Core.FuncMemoizer.Memoize<ulong, ProcessViewModel>(uniquePid =>
			{
				// Process info is built from the PID, and the application info comes from that
				// process's AppId.
				var processInfo = processInfoViewModelFactory.CreateProcessInfo(uniquePid);
				return new ProcessViewModel(processInfo, applicationInfoViewModelFactory.CreateApplicationInfoViewModel(processInfo.AppId));
			});

			BlockAllTrafficCommand = new DelegateCommand(_networkActivityService.BlockAllTraffic);
			UnblockAllTrafficCommand = new DelegateCommand(_networkActivityService.UnblockAllTraffic);
			NavigateToFirewallSettingsCommand = new DelegateCommand(settingsNavigator.ShowFirewallSettings);
			// Enabled only while the firewall is off and its enabled state may be changed;
			// OnFirewallSettingsChanged re-queries this predicate, so the command follows changes
			// made elsewhere.
			ActivateFirewallSettingsCommand = new DelegateCommand(() => _firewallSettingsController.Enabled = true,
				() => !_firewallSettingsController.Enabled && _firewallSettingsController.CanChangeEnabledState());

			// The rule commands work on exactly one selected process or connection whose
			// application is known to HIPS.
			ShowApplicationNetworkRulesCommand = commandProvider.CreateRelayRuleCommand(() =>
			{
				// Given IsSelectedApplicationSupportedByHips as its can-execute check; if
				// navigation fails, the failure is only traced.
				var application = GetInfoAboutSelectedApplication(FirstSelectedItem);
				if (!viewNavigator.TryShowFirewallApplicationRules(application.Id))
				{
					Tracer.TraceWarning($"Can't show firewall rules for application id {application.Id}");
				}
			}, IsSelectedApplicationSupportedByHips);
			CreateApplicationNetworkRuleCommand = commandProvider.CreateRelayRuleCommand(() =>
			{
				// Each invocation makes its own isolated session and hands it to the rule editor.
				var session = _applicationControlSessionFactory.CreateIsolatedSession(new DummyCallback());
				// A selected connection is passed as is; for a selected process, only its
				// application's id and name reach the editor.
				if (FirstSelectedItem is ConnectionViewModel connection)
				{
					viewNavigator.ShowEditApplicationNetworkRule(session, connection);
				}
				else
				{
					var application = GetInfoAboutSelectedApplication(FirstSelectedItem);
					viewNavigator.ShowEditApplicationNetworkRule(session, application.Id, application.ApplicationName);
				}
			}, IsSelectedApplicationSupportedByHips);
			// Enabled only when the single selected item is a ConnectionViewModel, which is what
			// the cast in the action relies on.
			CreatePackageRuleCommand = commandProvider.CreateRelayRuleCommand(
				() => viewNavigator.ShowFirewallPaсketRules((ConnectionViewModel)FirstSelectedItem),
				() => FirstSelectedItem is ConnectionViewModel);
			// Not tied to the selection: opens the packet rules without a connection argument.
			ShowAllNetworkRulesCommand = commandProvider.CreateRuleCommand(viewNavigator.ShowFirewallPaсketRules);
		}

		/// <summary>
		/// The type test runs first, so GetInfoAboutSelectedApplication, which throws for other
		/// types, is reached only for a process or connection. A null FirstSelectedItem, from no
		/// selection or from several selected items, gives false.
		/// </summary>
		private bool IsSelectedApplicationSupportedByHips() =>
			FirstSelectedItem is ProcessViewModel or ConnectionViewModel
			&& GetInfoAboutSelectedApplication(FirstSelectedItem).IsSupportedByHips;

		/// <summary>
		/// Calls must be paired with Deactivate: a second Activate without one subscribes each
		/// handler twice, and every event is then handled twice.
		/// </summary>
		public void Activate()
		{
			_networkActivityService.StateChangedEvent += OnNetworkActivityServiceStateChanged;
			_firewallSettingsController.Changed += OnFirewallSettingsChanged;
		}

		public void Deactivate()
		{
			_networkActivityService.StateChangedEvent -= OnNetworkActivityServiceStateChanged;
			_firewallSettingsController.Changed -= OnFirewallSettingsChanged;
		}

		public NetworkActivityViewSettings ViewSettings { get; }

		public NetworkActivityTreeModel ActivityTreeModel { get; }

		public ObservableCollection<object> SelectedItems
		{
			get => _selectedItems;
			set => SetProperty(ref _selectedItems, value);
		}

		/// <summary>
		/// Bytes per second, copied from the statistics provider on each Update.
		/// </summary>
		public ulong TotalDownloadSpeed
		{
			get => _totalDownloadSpeed;
			private set => SetProperty(ref _totalDownloadSpeed, value);
		}

		public ulong TotalUploadSpeed
		{
			get => _totalUploadSpeed;
			private set => SetProperty(ref _totalUploadSpeed, value);
		}

		/// <summary>
		/// Read from the service on every get; change notifications for it arrive through
		/// OnNetworkActivityServiceStateChanged.
		/// </summary>
		public bool IsFirewallRunning => _networkActivityService.IsFirewallRunning;

		public bool IsAllTrafficBlocked => _networkActivityService.IsAllTrafficBlocked;

		public ICommand BlockAllTrafficCommand { get; }

		public ICommand UnblockAllTrafficCommand { get; }

		public ICommand ShowApplicationNetworkRulesCommand { get; }

		public ICommand ShowAllNetworkRulesCommand { get; }

		public ICommand NavigateToFirewallSettingsCommand { get; }

		public DelegateCommand ActivateFirewallSettingsCommand { get; }

		public ICommand CreateApplicationNetworkRuleCommand { get; }

		public ICommand CreatePackageRuleCommand { get; }

		/// <summary>
		/// Обновляет текущий ViewModel.
		/// </summary>
		/// <param name="trafficStatisticsProvider">Провайдер информации о трафике.</param>
		public void Update(TrafficStatisticsProvider trafficStatisticsProvider)
		{
			Guard.ArgumentIsNotNull(trafficStatisticsProvider);
			// общая статистика
			TotalDownloadSpeed = trafficStatisticsProvider.BytesPerSecondReceived;
			TotalUploadSpeed = trafficStatisticsProvider.BytesPerSecondSent;
			// The selection is copied before the sync. Afterwards it is reassigned as a new
			// collection, so the setter sees a different reference and bound controls re-apply it.
			// Items the sync removed are still in the copy.
			var currentSelectedItemsList = SelectedItems?.ToList();
			// список процессов
			var itemsList = _processList;
			// AddRange enumerates the lazy query once. That runs GetProcessNetworkActivity for
			// each entry, which also refreshes the connections of the memoized items.
			var newList = new List<ProcessViewModel>();
			newList.AddRange(GetNetworkActivityList(trafficStatisticsProvider.AppStatisticsList));
			// Items are matched with ProcessViewModelEqualityComparer, which compares their
			// Process values.
			itemsList.UnorderedSyncWith(newList, new ProcessViewModelEqualityComparer());
			SelectedItems = currentSelectedItemsList == null
				? null
				: new ObservableCollection<object>(currentSelectedItemsList);
		}

		/// <summary>
		/// Null unless exactly one item is selected. With two items selected, for example, every
		/// selection-based command sees null and is disabled.
		/// </summary>
		private object FirstSelectedItem => SelectedItems != null && SelectedItems.Count == 1
			? SelectedItems.First()
			: null;

		private void OnFirewallSettingsChanged(object sender, EventArgs e) => ActivateFirewallSettingsCommand.RaiseCanExecuteChanged();

		/// <summary>
		/// Получить список обёрток над процессами, которые будут отоборажены в представлении.
		/// </summary>
		private IEnumerable<ProcessViewModel> GetNetworkActivityList(IEnumerable<AppStatistics> networkState) =>
			networkState.Select(GetProcessNetworkActivity)
				.Where(IsProcessVisible);

		/// <summary>
		/// A process is listed only if at least one connection passes the view filters. Product
		/// processes are also hidden unless ShowDravezaConnections is set.
		/// </summary>
		private bool IsProcessVisible(ProcessViewModel processVm) => (processVm.Connections.Count > 0 &&
		                                                              (ViewSettings.ShowDravezaConnections ||
		                                                               !IsProductProcess(processVm)));

		/// <summary>
		/// Decided from the application's path alone.
		/// </summary>
		private bool IsProductProcess(ProcessViewModel processActivityTreeItem) =>
			_productApplicationRecognizer.IsProductApplication(processActivityTreeItem.Application.Path);

		/// <summary>
		/// Получить обёртку для процесса с информацией о нём и его сетевых соединениях.
		/// </summary>
		/// <param name="appStatistics">Статистика по приложению.</param>
		private ProcessViewModel GetProcessNetworkActivity(AppStatistics appStatistics)
		{
			// The same PID yields the same instance across updates, so UpdateConnections below
			// changes an item the tree may already be showing.
			var activityItem = _processViewModelFactory(appStatistics.UniquePID);
			var connections =
				appStatistics.Connections.Select(fwConnection =>
						_connectionViewModelFactory.CreateConnectionViewModel(fwConnection, activityItem.Process,
							activityItem.Application));
			// Uses ViewSettings.IsConnectionVisible: with ShowLocalConnections off, connections
			// marked IsLocal drop out, and a process left with none is then hidden by
			// IsProcessVisible.
			var visibleConnections = connections
				.Where(vm => ViewSettings.IsConnectionVisible(vm.Connection));

			Tracer.TraceInformation(
				$"NetworkActivity connections received:\r\n{connections.Select(c => c.ToString()).Dump(true, false)}\r\nVisible NetworkActivity connections update - {visibleConnections.Count()}\")");
			activityItem.UpdateConnections(visibleConnections);
			return activityItem;
		}

		[SuppressMessage("ReSharper", "SuspiciousTypeConversion.Global")]
		private ApplicationInfoViewModel GetInfoAboutSelectedApplication(object selectedItem)
		{
			// Both selectable item types carry the application they belong to.
			if (selectedItem is ProcessViewModel pvm)
			{
				return pvm.Application;
			}

			if (selectedItem is ConnectionViewModel cvm)
			{
				return cvm.Application;
			}

			// Any other type is traced with its type name and the type names of all selected
			// items, then rejected with an exception.
			Tracer.TraceError(
				$"""
				 For investigate bug #9958103
				 selectedItem is {selectedItem.GetType().FullName}
				 SelectedItems:
				     {SelectedItems?.Select(i => i.GetType().FullName).Dump(false, false)}
				 """);

			throw new UnexpectedValueException(selectedItem.GetType());
		}


		/// <summary>
		/// The event's payload is raised as a property name, so the state names the service sends
		/// must match this class's property names, such as IsFirewallRunning or
		/// IsAllTrafficBlocked, for bindings to refresh.
		/// </summary>
		private void OnNetworkActivityServiceStateChanged(object sender, DataEventArgs<string> dataEventArgs) =>
			RaisePropertyChanged(dataEventArgs.Value);

		#region ProcessViewModelEqualityComparer

		/// <summary>
		/// Two process items are equal when their Process values are equal; null equals only null.
		/// </summary>
		private sealed class ProcessViewModelEqualityComparer : IEqualityComparer<ProcessViewModel>
		{
			public bool Equals(ProcessViewModel x, ProcessViewModel y)
			{
				if (ReferenceEquals(x, y)) return true;
				if (x is null) return false;
				if (y is null) return false;

				return x.Process.Equals(y.Process);
			}

			/// <summary>
			/// Hashes Process alone, which keeps the hash consistent with Equals; a null item
			/// hashes like a null Process.
			/// </summary>
			public int GetHashCode(ProcessViewModel connectionViewModel) =>
				HashCode.Combine(connectionViewModel?.Process);
		}

		#endregion
	}
}
