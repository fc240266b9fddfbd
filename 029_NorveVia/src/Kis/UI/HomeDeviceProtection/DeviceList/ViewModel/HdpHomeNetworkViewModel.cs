/*
 * Shows the devices of the home mesh network the machine is connected to, and derives a single
 * HomeState that summarises that network for the view. Devices are read from the home network
 * service on a thread pool task and added on the UI thread in batches. After that, add, remove and
 * change events keep the list current, and events for other mesh networks are ignored. A device
 * recognised as the main router sits in MainRouter rather than in Devices. ActivateNetwork must
 * run first: it subscribes to events and sets up the initialization task and shared token that
 * ReinitializeHomeDevices and OnNetworkConnectionStateChanged rely on, and DeactivateNetwork
 * unsubscribes.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.Kis.UI.HomeDeviceProtection.Common;
using NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel.Factories;
using NorveVia.Kis.UI.HomeDeviceProtection.Services;
using NorveVia.Kis.UI.PremiumServices.Services;
using NorveVia.Kis.UI.Services.Hdp;
using NorveVia.Kis.UI.Services.OpenPortsScanner;
using NorveVia.Kis.UI.Services.WlanAccessLimitationService;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Kis.UI.HomeDeviceProtection.Services.Interfaces;
using NorveVia.Platform.NativeInterop.Eka.NetworkServices;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Wpf;
using NorveVia.Platform.UI.Shell.Services.Hdp;
using HostType = NorveVia.Platform.NativeInterop.Eka.NetworkServices.HostType;

namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel;

/// <summary>
/// View model for home network.
/// </summary>
public sealed class HdpHomeNetworkViewModel : BaseNetworkHdpViewModel, IHdpHomeNetwork, IUiEventModifierForShown, IHdpNetworkState
{
	/// <summary>
	/// Navigation mark for the route that opens router settings.
	/// </summary>
	public const string HomeNetworkRouterNavigationMark = "HomeNetworkRouterNavigationMark";

	/// <summary>
	/// Mirrors the service's search state for this mesh network; it is written on activation and by
	/// OnSearchStateChanged.
	/// </summary>
	private bool _isDeviceSearching;

	/// <summary>
	/// Starts as true in the constructor and is cleared only after a device initialization finishes
	/// without cancellation.
	/// </summary>
	private bool _isDeviceLoading;

	private HomeNetworkState _homeNetworkState;

	/// <summary>
	/// Replaced with a new instance from the factory whenever issues are recomputed, never edited
	/// in place.
	/// </summary>
	private MainIssuesViewModel? _mainIssuesViewModel;

	/// <summary>
	/// Kept outside Devices, so the router is not counted by DeviceCount, OnlineDeviceCount or
	/// NewDeviceCount.
	/// </summary>
	private HdpDeviceViewModel? _mainRouter;

	private readonly IHomeDeviceRegistry _homeDeviceRegistry;

	private readonly HdpHomeNetworkService _homeNetworkService;

	private readonly WirelessNetworkInfoService _wirelessNetworkInfoService;

	private readonly HdpDeviceViewModelFactory _hdpDeviceViewModelFactory;

	private readonly NetworkIssuesViewModelFactory _networkIssuesViewModelFactory;

	private readonly DelegateCommand _refreshDeviceListCommand;

	private readonly DelegateCommand _cancelRefreshDeviceListCommand;

	/// <summary>
	/// Default view over Devices; WPF does not re-sort it when item properties change, which is why
	/// OnDeviceChanged calls Refresh.
	/// </summary>
	private readonly ICollectionView _collectionView;

	private readonly OpenPortsScannerServices _openPortsScannerService;

	/// <summary>
	/// Constructor.
	/// </summary>
	/// <param name="hdpDeviceViewModelFactory">View model factory for creation hpd device view models.</param>
	/// <param name="networkIssuesViewModelFactory">View model factory for creation network issue view models.</param>
	public HdpHomeNetworkViewModel(
		IHomeDeviceRegistry homeDeviceRegistry,
		NetworkConnectionState networkConnectionState,
		HdpHomeNetworkService homeNetworkService,
		WirelessNetworkInfoService wirelessNetworkInfoService,
		OpenPortsScannerServices openPortsScannerService,
		HdpDeviceViewModelFactory hdpDeviceViewModelFactory,
		NetworkIssuesViewModelFactory networkIssuesViewModelFactory,
		IBrinenoPortalRedirector brinenoPortalRedirector,
		HdpCommandsProvider hdpCommands,
		PremiumFeaturesAvailabilityProvider premiumFeaturesAvailabilityProvider,
		WlanAccessLimitationStatusService wlanAccessLimitationStatusService,
		AgreementsManager agreementsManager,
		IHdpNetworkService hdpNetworkService,
		UiEventFactory uiEventFactory,
		IUiEventSender uiEventSender)
		: base(networkConnectionState, hdpCommands, premiumFeaturesAvailabilityProvider, wlanAccessLimitationStatusService, agreementsManager, hdpNetworkService, uiEventFactory, uiEventSender)
	{
		_homeDeviceRegistry = Guard.EnsureArgumentIsNotNull(homeDeviceRegistry);
		_homeNetworkService = Guard.EnsureArgumentIsNotNull(homeNetworkService);
		_wirelessNetworkInfoService = Guard.EnsureArgumentIsNotNull(wirelessNetworkInfoService);
		_hdpDeviceViewModelFactory = Guard.EnsureArgumentIsNotNull(hdpDeviceViewModelFactory);
		_networkIssuesViewModelFactory = Guard.EnsureArgumentIsNotNull(networkIssuesViewModelFactory);
		_openPortsScannerService = Guard.EnsureArgumentIsNotNull(openPortsScannerService);

		// The redirector is not stored in a field; it stays reachable only through the
		// ProtectMyDevicesCommand lambda below.
		Guard.ArgumentIsNotNull(brinenoPortalRedirector);

		// The referer sent with the dashboard request is the full name of this view model's
		// runtime type.
		var brinenoRedirectorRefererUrl = GetType().ToString();

		// Refresh and cancel are enabled in opposite search states, and both need a connection;
		// the IsDeviceSearching setter re-queries them.
		_refreshDeviceListCommand = new DelegateCommand(StartScanNetwork, () => !IsDeviceSearching && ConnectionState.IsConnected);
		_cancelRefreshDeviceListCommand = new DelegateCommand(() => _homeNetworkService.StopScanHomeNetwork(NetworkDescriptor.MeshId), () => IsDeviceSearching && ConnectionState.IsConnected);
		LearnMoreHowToProtectDevicesCommand = new NavigateExternalCommand(hdpCommands.OpenHomeDeviceProtectionLink);
		ProtectMyDevicesCommand = new NavigateExternalCommand(() => brinenoPortalRedirector.ShowDashboardWithAccessToken(BrinenoPortalOsFamily.Windows, brinenoRedirectorRefererUrl));

		// Sort keys apply in order: host type, then connected before offline, new before known,
		// most recently seen first, then name. The strings must match property names on
		// HdpDeviceViewModel.
		_collectionView = CollectionViewSource.GetDefaultView(Devices);
		_collectionView.SortDescriptions.Add(new SortDescription("SortedHostType", ListSortDirection.Ascending));
		_collectionView.SortDescriptions.Add(new SortDescription("IsConnected", ListSortDirection.Descending));
		_collectionView.SortDescriptions.Add(new SortDescription("IsNewDevice", ListSortDirection.Descending));
		_collectionView.SortDescriptions.Add(new SortDescription("LastSeenTime", ListSortDirection.Descending));
		_collectionView.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Ascending));

		Promo = new ObservableCollection<HdpPromoDeviceItem>
		{
			new HdpPromoDeviceItem(hdpCommands)
		};

		// The scan starts before any event subscription, so its first search state change can be
		// missed; ActivateNetwork reads IsSearchRunning to catch up.
		_homeNetworkService.StartScanHomeNetwork(NetworkDescriptor.MeshId);

		ForgetThisNetworkCommand = new DelegateCommand(() => hdpCommands.ForgetThisNetwork(ConnectionState));
		RefreshDeviceListCommand = _refreshDeviceListCommand;
		CancelRefreshDeviceListCommand = _cancelRefreshDeviceListCommand;
		DisableNotificationsCommand = new DelegateCommand(() => hdpCommands.SetNotificationsState(ConnectionState, isNotificationEnabled: false), () => !ConnectionState.IsDeviceNotificationDisabled);
		EnableNotificationsCommand = new DelegateCommand(() => hdpCommands.SetNotificationsState(ConnectionState, isNotificationEnabled: true), () => ConnectionState.IsDeviceNotificationDisabled);

		_isDeviceLoading = true;

		Tracer.TraceInformation($"Home Network Information: MeshId: {NetworkDescriptor.MeshId}");
	}

	/// <summary>
	/// Collection of devices.
	/// </summary>
	public ObservableCollection<HdpDeviceViewModel> Devices { get; } = new();

	/// <summary>
	/// Home network state.
	/// </summary>
	public HomeNetworkState HomeState
	{
		get => _homeNetworkState;
		// A change is logged and raises the network state changed event, so listeners see every
		// new HomeState value.
		private set => SetProperty(ref _homeNetworkState, value, () =>
		{
			Tracer.TraceInformation($"New {nameof(HomeState)}={value}");
			FireNetworkStateChangedEvent();
		});
	}

	/// <summary>
	/// Amount of all devices.
	/// </summary>
	public int DeviceCount => Devices.Count;

	/// <inheritdoc />
	public override bool IsDeviceSearching
	{
		get => _isDeviceSearching;
		// Any change re-evaluates both commands' CanExecute and recomputes HomeState, because
		// DeviceSearch depends on this flag.
		protected set => SetProperty(ref _isDeviceSearching, value, () =>
		{
			_refreshDeviceListCommand.RaiseCanExecuteChanged();
			_cancelRefreshDeviceListCommand.RaiseCanExecuteChanged();
			HomeState = CalculateHomeNetworkState();
			Tracer.TraceDebug($"{nameof(IsDeviceSearching)} has been set to {value}");
		});
	}

	/// <summary>
	/// Indicates that device list is loading.
	/// </summary>
	public bool IsDeviceLoading
	{
		get => _isDeviceLoading;
		private set => SetProperty(ref _isDeviceLoading, value, () => Tracer.TraceDebug($"{nameof(IsDeviceLoading)} has been set to {value}"));
	}

	/// <summary>
	/// Indicates that new devices were found.
	/// </summary>
	public bool HasNewDevices => NewDeviceCount > 0;

	/// <summary>
	/// Settings of network weakening.
	/// </summary>
	public INetworkWeakSettings? WeakSettings => MainIssues?.NetworkWeakSettings;

	/// <summary>
	/// view model for block with Main issue of home network.
	/// </summary>
	public MainIssuesViewModel? MainIssues
	{
		get => _mainIssuesViewModel;
		// WeakSettings is read through MainIssues, so a new MainIssues also raises a change for
		// WeakSettings.
		private set => SetProperty(ref _mainIssuesViewModel, value, () => RaisePropertyChanged(nameof(WeakSettings)));
	}

	/// <summary>
	/// Home network router.
	/// </summary>
	public HdpDeviceViewModel? MainRouter
	{
		get => _mainRouter;
		private set => SetProperty(ref _mainRouter, value);
	}

	/// <summary>
	/// Indicates where any device was found.
	/// </summary>
	public bool HasDevices => DeviceCount > 0;

	/// <summary>
	/// Amount of all online devices.
	/// </summary>
	public int OnlineDeviceCount => Devices.Count(static vm => vm.IsConnected);

	/// <summary>
	/// Amount of all offline devices.
	/// </summary>
	public int OfflineDeviceCount => DeviceCount - OnlineDeviceCount;

	/// <summary>
	/// Amount of all new devices.
	/// </summary>
	public int NewDeviceCount => Devices.Count(static vm => vm.IsNewDevice);

	/// <inheritdoc />
	public override bool IsDeviceNotificationDisabled => ConnectionState.IsDeviceNotificationDisabled;

	/// <summary>
	/// Contains all host types for showing only available icons for device model.
	/// </summary>
	public ObservableCollection<HostType> DeviceHostTypes { get; } = new(EnumOperations.GetMembers<HostType>());

	/// <summary>
	/// Opens the home device protection link taken from HdpCommandsProvider.
	/// </summary>
	public ICommand LearnMoreHowToProtectDevicesCommand { get; }

	/// <summary>
	/// Opens the portal dashboard for the Windows OS family, passing the type name as referer.
	/// </summary>
	public ICommand ProtectMyDevicesCommand { get; }

	/// <inheritdoc />
	public override HdpNetworkState State => HdpNetworkState.Home;

	/// <summary>
	/// Contains one promo item.
	/// </summary>
	public ObservableCollection<HdpPromoDeviceItem> Promo { get; }

	/// <inheritdoc />
	public override Task<bool> ActivateNetwork(CancellationToken externalCancellationToken)
	{
		// Subscribing first means device events that arrive during loading are handled; clearing
		// drops tiles left from an earlier activation.
		Subscribe();
		Devices.Clear();
		IsDeviceSearching = _homeNetworkService.IsSearchRunning(NetworkDescriptor.MeshId);
		// The first continuation passes on a token. If base activation returned false, the token
		// is already cancelled, so the second continuation yields false without loading devices.
		_viewModelInitializationTask = base.ActivateNetwork(externalCancellationToken)
			.ContinueWith(t =>
			{
				// The base task must not fault or cancel, since reading t.Result would throw.
				Guard.Assert(t.IsCompletedSuccessfully);

				if (!t.Result)
				{
					Tracer.TraceInformation("Stop initilizing devices cause network activation was interrupted");
					return new CancellationToken(canceled: true);
				}

				// Device loading stops when either the view model's own token source or the
				// caller's token is cancelled.
				var localCancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(
					Guard.EnsureIsNotNull(_cancellationTokenSource).Token, externalCancellationToken);
				// we need to attach task to parent, otherwise ViewModelInitializationTask may complete with wrong result
				var tcs = new TaskCompletionSource<bool>(TaskCreationOptions.AttachedToParent);
				// Because the completion source is attached to this continuation, the
				// continuation, and so the next one, completes only after InitializeDevices sets
				// the result.
				InitializeDevices(tcs, localCancellationTokenSource.Token, DispatcherPriority.Normal);

				return localCancellationTokenSource.Token;
			})
			.ContinueWith(t =>
			{
				// True only if the linked token is still uncancelled once device initialization
				// has finished.
				var result = !t.Result.IsCancellationRequested;
				Tracer.TraceInformation($"Activation of {nameof(HdpHomeNetworkViewModel)} {(result ? "has been finished" : "has been cancelled")}");
				return result;
			});
		return _viewModelInitializationTask;
	}

	/// <inheritdoc />
	public override Task DeactivateNetwork()
	{
		// Runs after base deactivation, which is expected to have cancelled the shared token
		// source; events are then detached.
		return base.DeactivateNetwork().ContinueWith(_ =>
		{
			Guard.ArgumentIsNotNull(_cancellationTokenSource);
			Guard.Assert(_cancellationTokenSource.IsCancellationRequested);
			Unsubscribe();
			Tracer.TraceInformation("Deactivation of HdpHomeNetworkViewModel has been finished");
		});
	}

	/// <summary>
	/// Needs ActivateNetwork to have run, for the initialization task and token source. It waits
	/// for that task, then clears and reloads devices on the UI thread at Background priority.
	/// </summary>
	internal Task<bool> ReinitializeHomeDevices(CancellationToken cancellationToken)
	{
		var tcs = new TaskCompletionSource<bool>();
		var linkedToken = CancellationTokenSource.CreateLinkedTokenSource(Guard.EnsureIsNotNull(_cancellationTokenSource).Token, cancellationToken);

		_viewModelInitializationTask
			.ContinueOnUi(
				() =>
				{
					Devices.Clear();
					InitializeDevices(tcs, linkedToken.Token, DispatcherPriority.Background);
				},
				DispatcherPriority.Normal);

		// The linked token source is disposed once the reload reports its result, whether true or
		// false.
		tcs.Task.ContinueWith(_ => linkedToken.Dispose());

		return tcs.Task;
	}

	/// <inheritdoc />
	protected override void OnNetworkConnectionStateChanged(TaskCompletionSource<bool> tcs)
	{
		Guard.AssertIsUiThread();

		// MainRouter is appended as a possibly null single item, which the null-conditional call
		// skips.
		Devices
			.Concat(new[] { MainRouter })
			.ForEach(device => device?.UpdateNetworkConnectionState(ConnectionState));
		// Reloads devices with the shared token; the caller's completion source receives true or
		// false from InitializeDevices.
		InitializeDevices(tcs, Guard.EnsureIsNotNull(_cancellationTokenSource).Token, DispatcherPriority.Background);
	}

	/// <inheritdoc />
	protected override void OnWlanAccessLimitationReasonChanged()
	{
		// HomeState depends on the WLAN limitation reason, such as location services being off on
		// a wireless link.
		HomeState = CalculateHomeNetworkState();
	}

	private void Subscribe()
	{
		_homeNetworkService.NetworkSearchStateChanged += OnSearchStateChanged;
		_homeNetworkService.DeviceAdded += OnDeviceAdded;
		_homeNetworkService.DeviceRemoved += OnDeviceRemoved;
		_homeNetworkService.DeviceChanged += OnDeviceChanged;
		_wirelessNetworkInfoService.WirelessWeakSettingsChanged += OnWirelessNetworkReputationChanged;
		_openPortsScannerService.OpenPortsInfoChanged += OnOpenPortsInfoChanged;
	}

	private void Unsubscribe()
	{
		_homeNetworkService.NetworkSearchStateChanged -= OnSearchStateChanged;
		_homeNetworkService.DeviceAdded -= OnDeviceAdded;
		_homeNetworkService.DeviceRemoved -= OnDeviceRemoved;
		_homeNetworkService.DeviceChanged -= OnDeviceChanged;
		_wirelessNetworkInfoService.WirelessWeakSettingsChanged -= OnWirelessNetworkReputationChanged;
		_openPortsScannerService.OpenPortsInfoChanged -= OnOpenPortsInfoChanged;
	}
	/// <summary>
	/// Search state events for every mesh network arrive here; only the current network's events
	/// change IsDeviceSearching.
	/// </summary>
	private void OnSearchStateChanged(string meshId, bool isSearching)
	{
		Guard.AssertIsUiThread();
		if (!ConnectionState.IsCurrentNetwork(meshId))
		{
			Tracer.TraceInformation($"Skip {nameof(HdpHomeNetworkService.NetworkSearchStateChanged)} event, because networkId is different. Received {nameof(meshId)} = {meshId}, current {nameof(meshId)} = {NetworkDescriptor.MeshId}");
			return;
		}

		IsDeviceSearching = isSearching;
		Tracer.TraceInformation($"Device searching is changed to {isSearching} for {nameof(meshId)} {meshId}");
	}

	private void OnWirelessNetworkReputationChanged(WirelessNetworkWeakSettings networkInfo)
	{
		// Weak settings that belong to another network are dropped before any UI work is queued.
		if (!ConnectionState.IsRelatedToWeakSettings(networkInfo))
		{
			Tracer.TraceInformation($"Current network {ConnectionState.GetTraceInformation()} does not match new weak settings {networkInfo.GetTraceInformation()}");
			return;
		}
		// MainIssues is rebuilt on the UI thread from the new settings, and the state change event
		// fires only after that work completes.
		InUiAsync(() =>
		{
			MainIssues = _networkIssuesViewModelFactory.CreateMainIssuesViewModel(ConnectionState, networkInfo);
			Tracer.TraceInformation($"New weak settings {networkInfo.GetTraceInformation()} has been applied to current network {ConnectionState.GetTraceInformation()}");
		}).ContinueWith(_ => FireNetworkStateChangedEvent());
	}

	private void OnOpenPortsInfoChanged()
	{
		// There is no network check here; any open ports change rebuilds MainIssues from the
		// current connection state.
		InUiAsync(() =>
		{
			MainIssues = _networkIssuesViewModelFactory.CreateMainIssuesViewModel(ConnectionState);
			Tracer.TraceInformation($"{nameof(OpenPortsScannerServices.OpenPortsInfoChanged)} received. Current main issues state is {MainIssues.MainIssue}");
		}).ContinueWith(_ => FireNetworkStateChangedEvent());
	}

	private void InitializeDevices(TaskCompletionSource<bool> tcs, CancellationToken cancellationToken, DispatcherPriority dispatcherPriority)
	{
		Guard.ArgumentIsNotNull(tcs);
		// Each call takes an uncompleted source and completes it once, on the cancelled path or
		// when the final dispatch ends.
		Guard.Assert(!tcs.Task.IsCompleted);

		if (cancellationToken.IsCancellationRequested)
		{
			Tracer.TraceInformation("Stop initilizing devices cause network activation was interrupted");
			tcs.TrySetResult(false);
			return;
		}

		Tracer.TraceInformation($"Device initialization has just started with priority = {dispatcherPriority}");

		// Queued at the same priority as the batches that follow, so loading shows as true before
		// any tile is added.
		InUiAsync(() => IsDeviceLoading = true, dispatcherPriority);
		// Posts one UI dispatch per batch. Cancellation is checked inside each dispatch, so
		// batches queued before a cancel add nothing.
		void UpdateDevices(IEnumerable<DeviceInformation> devicesGroup)
		{
			InUiAsync(() =>
			{
				if (cancellationToken.IsCancellationRequested)
				{
					return;
				}

				foreach (var device in devicesGroup)
				{
					UpdateDevice(device);
				}
			}, dispatcherPriority);
		}

		Task.Run(() =>
		{
			// The device query runs on the thread pool, and ToChunks(10) splits the result so each
			// UI dispatch handles a group rather than the whole list.
			var groups = _homeNetworkService
				.GetDevicesInMeshNetwork(NetworkDescriptor.MeshId)
				.ToChunks(10);

			groups.ForEach(UpdateDevices);

			// Queued after all batch dispatches at the same priority, so the WPF dispatcher runs
			// it after them; counts and HomeState then reflect the full list.
			InUiAsync(() =>
			{
				if (cancellationToken.IsCancellationRequested)
				{
					return;
				}

				// MainIssues is created here only if no event or gateway device has created it
				// already.
				MainIssues ??= _networkIssuesViewModelFactory.CreateMainIssuesViewModel(ConnectionState);
				OnDeviceListChanged();
			}, dispatcherPriority)
			.ContinueWith(_ =>
			{
				Tracer.TraceInformation(cancellationToken.IsCancellationRequested
					? "Device initialization has been interrupted"
					: "Device initialization finished");

				// The result is false if cancellation came at any point up to the end of the final
				// dispatch.
				tcs.TrySetResult(!cancellationToken.IsCancellationRequested);
			});
		});

		// Only a successful load marks the network's devices as seen and clears IsDeviceLoading;
		// after a cancel the loading flag stays true.
		tcs.Task.ContinueWith(t =>
		{
			if (t.Result)
			{
				_homeNetworkService.NotifyUserSeenDevicesInNetworkAsync(NetworkDescriptor.Id);
				InUiAsync(() => IsDeviceLoading = false, dispatcherPriority);
			}
		});
	}

	private void OnDeviceAdded(DeviceInformation device)
	{
		// Added and changed devices go through the same UpdateDevice path, so a change to an
		// unknown device adds its tile.
		HandleWithCheck(device, a =>
		{
			UpdateDevice(a);
			OnDeviceListChanged();
		}, nameof(HdpHomeNetworkService.DeviceAdded));
	}

	private void OnDeviceRemoved(DeviceInformation device)
	{
		HandleWithCheck(device, a =>
		{
			RemoveDevice(a);
			OnDeviceListChanged();
		}, nameof(HdpHomeNetworkService.DeviceRemoved));
	}

	private void OnDeviceChanged(DeviceInformation device)
	{
		HandleWithCheck(device, a =>
		{
			UpdateDevice(a);
			// Refresh re-applies the sort, because a device's connection, newness or last seen
			// time may have changed.
			_collectionView.Refresh();
			OnDeviceListChanged();
		}, nameof(HdpHomeNetworkService.DeviceChanged));
	}

	private void HandleWithCheck(DeviceInformation device, Action<DeviceInformation> eventHandler, string eventName)
	{
		Guard.AssertIsUiThread();

		// The event carries only a network id, so the mesh id is looked up in the registry before
		// comparing it with the current network.
		var meshId = _homeDeviceRegistry.GetNetworkMeshId(device.NetworkId);

		if (!ConnectionState.IsCurrentNetwork(meshId))
		{
			Tracer.TraceInformation($"{eventName} event received. Current mesh network {NetworkDescriptor.MeshId} does not match device mesh network {meshId}, device will be ignored. Device {device.GetTraceInformation()}");
			return;
		}

		eventHandler(device);

		Tracer.TraceInformation($"{eventName} event handled for [{device.GetTraceInformation()}]");
	}

	/// <summary>
	/// This method decides whether the device is the main router and then ensures it has a tile. A
	/// device already present in Devices or as MainRouter gets no new tile here.
	/// </summary>
	private void UpdateDevice(DeviceInformation device)
	{
		Guard.AssertIsUiThread();

		// Promotion: the device's tile, if any, is removed from Devices so the router is not shown
		// twice.
		if (MainRouter is null && device.IsDefinedMainRouter(ConnectionState))
		{
			RemoveDevice(device);
			InitMainRouter(device);
		}

		// Demotion: a router that no longer qualifies moves back into Devices; the ContainsDevice
		// check below then finds it and adds nothing more.
		if (MainRouter?.IsTargetViewModel(device) == true && !device.IsDefinedMainRouter(ConnectionState))
		{
			ResetMainRouter();
			AddDeviceTile(device);
		}

		var isDeviceContainsInCollection = ContainsDevice(device);
		if (!isDeviceContainsInCollection)
		{
			AddDeviceTile(device);
		}

		// A gateway device affects the network issues, so MainIssues is rebuilt from the
		// connection state.
		if (device.IsGatewayDevice(ConnectionState))
		{
			Tracer.TraceInformation($"Need to updated main issues cause there is a gateway device: {device.GetTraceInformation()}");
			MainIssues = _networkIssuesViewModelFactory.CreateMainIssuesViewModel(ConnectionState);
		}
	}

	/// <summary>
	/// The count properties are computed from Devices on each read and have no notification of
	/// their own, so each list change raises them all and recomputes HomeState.
	/// </summary>
	private void OnDeviceListChanged()
	{
		RaisePropertyChanged(nameof(HasDevices));
		RaisePropertyChanged(nameof(DeviceCount));
		RaisePropertyChanged(nameof(OnlineDeviceCount));
		RaisePropertyChanged(nameof(OfflineDeviceCount));
		RaisePropertyChanged(nameof(NewDeviceCount));
		RaisePropertyChanged(nameof(HasNewDevices));
		RaisePropertyChanged(nameof(MainRouter));

		HomeState = CalculateHomeNetworkState();
	}

	private void StartScanNetwork()
	{
		Tracer.TraceInformation($"User ask start search devices in network {NetworkDescriptor.Id} ");
		// The scan request is sent from the thread pool, so the UI thread is not held by the
		// service call.
		Task.Factory.StartNew(() =>
		{
			_homeNetworkService.StartScanHomeNetwork(NetworkDescriptor.MeshId);
		});
	}

	/// <summary>
	/// Checks both Devices and MainRouter, so a router never also gets a tile.
	/// </summary>
	private bool ContainsDevice(DeviceInformation deviceToCheck) =>
		Devices
			.Concat(new[] { MainRouter })
			.Any(device => device?.IsTargetViewModel(deviceToCheck) == true);

	private void InitMainRouter(DeviceInformation device)
	{
		Tracer.TraceInformation($"Init main router: {device.GetTraceInformation()}");

		MainRouter = _hdpDeviceViewModelFactory.CreateDeviceViewModel(ConnectionState, device);
	}

	private void ResetMainRouter()
	{
		Tracer.TraceInformation($"Reset main router with id : {MainRouter?.DeviceId ?? "<NULL>"}");
		MainRouter = null;
	}

	private void AddDeviceTile(DeviceInformation device)
	{
		Tracer.TraceInformation($"Add new hdp device: {device.GetTraceInformation()}");
		var model = _hdpDeviceViewModelFactory.CreateDeviceViewModel(ConnectionState, device);
		Devices.Add(model);
	}

	private void RemoveDevice(DeviceInformation device)
	{
		// A device missing from Devices may be the main router, which is cleared instead;
		// otherwise only a warning is logged.
		var index = Devices.IndexOf(vm => vm.IsTargetViewModel(device));
		if (index < 0)
		{
			if (MainRouter?.IsTargetViewModel(device) == true)
			{
				ResetMainRouter();
			}
			else
			{
				Tracer.TraceWarning($"Device not found and can't be removed: {device.GetTraceInformation()}");
			}

			return;
		}

		Devices.RemoveAt(index);
		Tracer.TraceInformation($"Device is removed from device collection: {device.GetTraceInformation()}");
	}

	void IUiEventModifierForShown.ModifyWindowShownEvent(UiEventBuilder builder)
	{
		// Attaches home network statistics to the window shown event.
		builder.SetData(this.CreateHomeNetworkDetailedStatisticsData());
	}
	/// <summary>
	/// Checks run in priority order: offline (with a separate state for a wireless connection with
	/// limited access), no internet, searching, new devices, then normal or empty. For example,
	/// connected with internet, not searching, 4 tiles with 1 new gives NewDevice.
	/// </summary>
	private HomeNetworkState CalculateHomeNetworkState()
	{
		if (!IsConnected)
		{
			return Connection switch
			{
				HdpConnectionMedia.Wireless when WlanAccessLimitation == WlanAccessLimitationReason.LocationservicesTurnedOff => HomeNetworkState.LocationServicesIsOff,
				_ => HomeNetworkState.Disconnected,
			};
		}

		if (!HasInternet)
		{
			return HomeNetworkState.NoInternet;
		}

		if (IsDeviceSearching)
		{
			return HomeNetworkState.DeviceSearch;
		}

		if (HasNewDevices)
		{
			return HomeNetworkState.NewDevice;
		}

		// Only Devices is counted, so a network where the only device found is the main router
		// gives NoDeviceConnected.
		return DeviceCount > 0 ? HomeNetworkState.Connected : HomeNetworkState.NoDeviceConnected;
	}
	/// <summary>
	/// Read on every use, so it always follows the current ConnectionState.Network.
	/// </summary>
	private NetworkDescriptor NetworkDescriptor => ConnectionState.Network;
}
