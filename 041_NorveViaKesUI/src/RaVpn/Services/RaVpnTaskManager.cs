/*
 * Combines RaVpnTask with the VPN settings section to give the UI node lists, the selected node,
 * connection state and start/stop operations. When VPN is installed it caches a settings snapshot
 * and re-reads it whenever those settings change. On each task state change it re-reads the
 * snapshot, may add the selected address to the user node list, and raises TaskChanged. Start
 * stops an active connection first, writes the chosen address into settings synchronously, and
 * only then asks the task to run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Services.RaVpn;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.RaVpn;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Settings;
using RaVpnConnectionState = NorveVia.Platform.NativeInterop.Eka.RaVpnClient.ConnectionState;

namespace NorveVia.Kes.UI.RaVpn.Services
{
	using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.RaVpn.Settings;
	public sealed class RaVpnTaskManager
	{
		private static readonly ComponentTracer Tracer = ComponentTracer.Get("RaVpn");

		/// <summary>
		/// Assigned in the constructor only when VPN is installed, and refreshed after each
		/// settings or task change; the node and address properties read from it.
		/// </summary>
		private Settings _cachedTaskSettings;

		private readonly RaVpnTask _vpnTask;

		private readonly ICompatibilityLayerSettings<Settings> _settingsManager;

		public event Action TaskChanged = delegate
		{
		};

		public RaVpnTaskManager(IProductFeatureProvider featureProvider, IKesSettingsManager settingsManager, IRaVpnAvailabilityProvider availabilityProvider, RaVpnTask vpnTask)
		{
			Guard.ArgumentIsNotNull(featureProvider, "featureProvider");
			_vpnTask = Guard.EnsureArgumentIsNotNull(vpnTask, "vpnTask");
			IsVpnInstalled = Guard.EnsureArgumentIsNotNull(availabilityProvider, "availabilityProvider").IsVpnInstalled;
			_settingsManager = Guard.EnsureArgumentIsNotNull(settingsManager, "settingsManager").RaVpnTaskSettings;
			if (IsVpnInstalled)
			{
				_cachedTaskSettings = _settingsManager.GetSettings();
				_settingsManager.Changed += OnVpnSettingsChanged;
				_settingsManager.IsBulkApply = false;
			}
			// Subscribed whether or not VPN is installed.
			_vpnTask.StateChanged += OnTaskChanged;
		}

		public IList<Node> AvailableVpnNodes => _cachedTaskSettings.NgfwNodeAddresses.Value;

		/// <summary>
		/// When user additions are not allowed, a fresh empty list is returned, so stored user
		/// addresses are hidden and edits to that list never reach settings.
		/// </summary>
		public IList<string> ManualVpnNodes => IsAddressesAdditionByUserAllowed ? _cachedTaskSettings.UserNgfwNodeAddresses.Value : new List<string>();

		public string SelectedVpnNode => _cachedTaskSettings.SelectedAddress.Value;

		public DateTime ConnectionStartDateTime => _vpnTask.ConnectionStartTime;

		/// <summary>
		/// A connection counts as manual when user additions are allowed and the selected address
		/// matches no configured node's Address.
		/// </summary>
		public bool IsManualConnection => IsAddressesAdditionByUserAllowed && !AvailableVpnNodes.Any((Node node) => node.Address == SelectedVpnNode);

		public bool WasConnected => _vpnTask.WasConnected;

		/// <summary>
		/// Requires both the task's Disconnected state and the settings-level enabled flag.
		/// </summary>
		public bool CanStart => _vpnTask.CanStart && IsFunctionalityEnabled;

		public bool CanStop => _vpnTask.CanStop;

		public bool IsAddressesAdditionByUserAllowed => _cachedTaskSettings.IsAddressesAdditionByUserAllowed.Value;

		public RaVpnConnectionState ConnectionState => _vpnTask.ConnectionState;

		public bool IsVpnInstalled { get; }

		public bool IsFunctionalityEnabled => _settingsManager.Enabled;

		public void Start(string selectedServer)
		{
			// An active or pending connection is stopped first; after a successful stop the task
			// reports Disconnected, so the CanStart check below can pass, while a failed stop
			// leads to the skip branch.
			if (CanStop)
			{
				Tracer.TraceInformation($"Connection state is '{ConnectionState}', stopping it before new connection");
				Stop();
			}
			if (IsVpnInstalled && CanStart)
			{
				Tracer.TraceInformation($"Selected address: {selectedServer}");
				_settingsManager.Apply(delegate(Settings s)
				{
					s.SelectedAddress.Value = selectedServer;
				});
				// Applied synchronously so the stored address is in place before the task is
				// started.
				_settingsManager.ApplyChangesSync();
				_vpnTask.Start();
			}
			else
			{
				// The caller gets no error; the reason for skipping is only written to the log.
				Tracer.TraceWarning($"Start to '{selectedServer}' skipped: installed={IsVpnInstalled}, state={ConnectionState}, enabled={IsFunctionalityEnabled}");
			}
		}

		public void Stop()
		{
			// The error code returned by the task's Stop is discarded.
			if (IsVpnInstalled && CanStop)
			{
				_vpnTask.Stop();
			}
		}

		public void DeleteManualNode(string address)
		{
			if (IsVpnInstalled && IsAddressesAdditionByUserAllowed)
			{
				_settingsManager.Apply(delegate(Settings s)
				{
					// Removing an address that is not in the list leaves it unchanged, yet the
					// settings are still applied.
					s.UserNgfwNodeAddresses.Value.Remove(address);
				});
				_settingsManager.ApplyChangesSync();
			}
		}

		private void OnVpnSettingsChanged(object sender, EventArgs e)
		{
			_cachedTaskSettings = _settingsManager.GetSettings();
			TaskChanged();
		}

		private void OnTaskChanged()
		{
			// Re-read before UpdateManualVpnNodes so its checks use current settings rather than
			// the previous snapshot.
			_cachedTaskSettings = _settingsManager.GetSettings();
			UpdateManualVpnNodes();
			TaskChanged();
		}

		private void UpdateManualVpnNodes()
		{
			// Once a manual connection reaches Connected, its address is saved into the user node
			// list; the Contains check keeps it from being added twice.
			if (IsAddressesAdditionByUserAllowed && ConnectionState == RaVpnConnectionState.Connected && IsManualConnection && !ManualVpnNodes.Contains(SelectedVpnNode))
			{
				_settingsManager.Apply(delegate(Settings s)
				{
					s.UserNgfwNodeAddresses.Value.Add(SelectedVpnNode);
				});
				_settingsManager.ApplyChangesSync();
			}
		}
	}
}
