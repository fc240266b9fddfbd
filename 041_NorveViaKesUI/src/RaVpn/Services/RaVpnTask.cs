/*
 * Tracks the native task profile behind the remote-access VPN and exposes its run state and
 * connection statistics to the UI. When VPN is installed, the constructor resolves the profile's
 * native name, subscribes to profile-state updates from the cache and to connection-state events,
 * then loads the current profile. Profile updates refresh ProfileState, Id and LastError, while
 * connection events refresh WasConnected, ConnectionState and the start time, and both can raise
 * StateChanged. Start and Stop send a Run or Stop request to the task manager and record the
 * returned error in LastError. If VPN is not installed, the object keeps its default statistics
 * and subscribes to nothing.
 */
using System;
using NorveVia.Kes.UI.Services.RaVpn;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Ztna;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using RaVpnConnectionState = NorveVia.Platform.NativeInterop.Eka.RaVpnClient.ConnectionState;

namespace NorveVia.Kes.UI.RaVpn.Services
{
	public sealed class RaVpnTask
	{
		private readonly ComponentTracer _tracer;
		private readonly ITaskManager _taskManager;
		private readonly ProfileStateCache _profileStateCache;

		/// <summary>
		/// Starts with an empty delegate so StateChanged() can be invoked without a null check when
		/// nobody has subscribed.
		/// </summary>
		public event Action StateChanged = delegate
		{
		};

		public RaVpnTask(ITaskManager taskManager, ProfileStateCache profileStateCache, RaVpnTaskEventsSubscription raVpnRventsSubscription, IRaVpnAvailabilityProvider availabilityProvider)
		{
			Guard.ArgumentIsNotNull(availabilityProvider, "availabilityProvider");
			_tracer = ComponentTracer.Get("RaVpn", this);
			_taskManager = Guard.EnsureArgumentIsNotNull(taskManager, "taskManager");
			_profileStateCache = Guard.EnsureArgumentIsNotNull(profileStateCache, "profileStateCache");
			// Disconnected defaults are set before the installation check, so the statistics hold
			// valid values even when VPN is absent and no events ever arrive.
			SetDefaultStatistics();
			Guard.ArgumentIsNotNull(raVpnRventsSubscription, "raVpnRventsSubscription");
			if (availabilityProvider.IsVpnInstalled)
			{
				// The native name comes from the RaVpnProtection enum value, and ProfileName is
				// then parsed back from that string, so both properties describe the same profile.
				CurrentProfileNativeName = ProfileNameConverter.NativeNameToString(ProfileName.RaVpnProtection);
				ProfileName = ProfileNameConverter.ParseNativeName(CurrentProfileNativeName);
				_profileStateCache.ProfileStateChanged += OnProfileStateChanged;
				raVpnRventsSubscription.OnConnectionStateChangedEvent += OnConnectionStateChanged;
				InitProfile();
			}
		}

		public ProfileName ProfileName { get; private set; }

		public string CurrentProfileNativeName { get; private set; }

		public uint Id { get; private set; }

		public bool WasConnected { get; private set; }

		public RaVpnConnectionState ConnectionState { get; private set; }

		/// <summary>
		/// Only the Disconnected state allows a new start.
		/// </summary>
		public bool CanStart => ConnectionState == RaVpnConnectionState.Disconnected;

		/// <summary>
		/// Relies on enum ordering: every state whose value is at or below Connected counts as
		/// stoppable.
		/// </summary>
		public bool CanStop => ConnectionState <= RaVpnConnectionState.Connected;

		public DateTime ConnectionStartTime { get; private set; }

		public ProfileState ProfileState { get; private set; }

		public SystemError LastError { get; private set; }

		public PragueErrorCode Start()
		{
			_tracer.TraceInformation($"Starting a task '{GetType()}'");
			// Resetting to Unknown means the next profile update reporting any other state differs
			// from the stored one, so UpdateProfile raises StateChanged.
			ProfileState = ProfileState.Unknown;
			return RequestStateChange(TaskRequestState.Run);
		}

		public PragueErrorCode Stop()
		{
			_tracer.TraceInformation($"Stopping a task '{GetType()}'");
			PragueErrorCode pragueErrorCode = RequestStateChange(TaskRequestState.Stop);
			if (pragueErrorCode != PragueErrorCode.Ok)
			{
				_tracer.TraceError($"Stop request returned error: '{pragueErrorCode}'");
				return pragueErrorCode;
			}
			// The local state becomes Disconnected only after a successful request; on error the
			// previous state is kept and the error code is returned.
			ConnectionState = RaVpnConnectionState.Disconnected;
			return pragueErrorCode;
		}

		private void InitProfile()
		{
			// Id is taken here whatever the profile's state, while later updates overwrite it only
			// for a running profile.
			var profile = _profileStateCache.GetProfile(ProfileName, CurrentProfileNativeName);
			Id = profile.id;
			UpdateProfile(profile);
		}

		private void UpdateProfile(ProfileBase profile)
		{
			// The previous state is kept so StateChanged fires only when the state value actually
			// differs, not on every update.
			var profileState = ProfileState;
			ProfileState = (ProfileState)profile.state;
			if (ProfileState == ProfileState.Running)
			{
				Id = profile.id;
			}
			// Codes that cannot be converted are recorded as SystemError.UndefinedError.
			LastError = (SystemErrorConverter.TryConvert(profile.lastErr, out SystemError lastError) ? lastError : SystemError.UndefinedError);
			// Any nonzero error is logged using the raw native code in hex rather than the
			// converted value.
			if (LastError != 0)
			{
				_tracer.TraceWarning($"Task '{CurrentProfileNativeName}' last error: {profile.lastErr:X}");
			}
			if (profileState != ProfileState)
			{
				StateChanged();
				_tracer.TraceInformation($"Task '{CurrentProfileNativeName}' id '{Id}' state changed: {profileState} -> {ProfileState}");
			}
		}

		private PragueErrorCode RequestStateChange(TaskRequestState state)
		{
			// The boolean result is discarded; success or failure is judged only by the returned
			// error code.
			_taskManager.TrySetProfileState(CurrentProfileNativeName, state, DelayFlags.None, out var error);
			// Codes that cannot be converted are recorded as SystemError.UndefinedError rather than being
			// dropped.
			LastError = (SystemErrorConverter.TryConvert((uint)error, out var systemError) ? systemError : SystemError.UndefinedError);
			_tracer.TraceInformation($"Request task '{CurrentProfileNativeName}' state change to {state}: {(int)error:X}");
			return error;
		}

		private void OnProfileStateChanged(object sender, DataEventArgs<ProfileBase> args)
		{
			ProfileBase value = args.Value;
			// Updates for other profiles are ignored; only a name equal to
			// CurrentProfileNativeName is processed.
			if (!(value.name != CurrentProfileNativeName))
			{
				uint state = value.state;
				ProfileState profileState = (ProfileState)state;
				_tracer.TraceInformation($"ra vpn task: Profile '${value.name}' state changed, new state is '{profileState} ({state}/0x{state:X8})'");
				UpdateProfile(value);
			}
		}

		private void OnConnectionStateChanged(RaVpnConnectionInfo connectionInfo)
		{
			// Unlike profile updates, a connection event overwrites all three statistics and
			// raises StateChanged even if nothing changed.
			WasConnected = connectionInfo.StateWasConnected;
			ConnectionState = connectionInfo.State;
			ConnectionStartTime = connectionInfo.ConnectionStartTime;
			_tracer.TraceMethodInfo($"updated vpn statistics FROM EVENT:\n\tWasConnected={WasConnected}\n\tConnectionState={ConnectionState}\n\tConnectionStartTime={ConnectionStartTime}", "OnConnectionStateChanged");
			StateChanged();
		}

		private void SetDefaultStatistics()
		{
			WasConnected = false;
			ConnectionState = RaVpnConnectionState.Disconnected;
			ConnectionStartTime = default(DateTime);
		}
	}
}
