namespace NorveVia.UI.Platform.Services
{
	using System.Diagnostics;
	using System.Globalization;
	using System.Runtime.CompilerServices;
	using NorveVia.Platform.NativeInterop;
	using NorveVia.Platform.NativeInterop.Enums.TaskManager;
	using NorveVia.UI.Core.Navigation;
	using NorveVia.UI.Framework.Guards;
	using NorveVia.UI.Framework.Log;
	using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
	using NorveVia.UI.Platform.Services.Settings;
	using Structs = NorveVia.Platform.NativeInterop.Structs;

	/// <summary>
	/// Basic profile task class.
	/// Uses explicit task manager interface for profile settings, state change and deletion
	/// </summary>
	public abstract class ProfileHelperBase
	{
		/// <summary> If true then profile is deleting, profile deletion already pended and should not be pended again </summary>
		internal volatile bool _deleting = false;

		/// <summary> Current cfg of profile as is </summary>
		internal Structs.Cfg _settingsCache;

		/// <summary> Event filter which blocks some kind of events depending on profile </summary>
		internal readonly ProfileProductEventsFilter _eventsFilter;

		/// <summary> Task manager </summary>
		internal readonly ITaskManager _taskManager;

		/// <summary> Native name of profile </summary>
		internal readonly string _profileNativeName;
		/// <summary> Provides values of profile native name </summary>
		internal readonly ProfileName _profileName;

		/// <summary> Common idle state provider </summary>
		internal readonly IdleStateProvider _idleStateProvider;

		/// <summary>
		/// Object for serialize access for fields (cfg, state, appcfg, lock)
		/// </summary>
		internal readonly object _locker = new();
		private readonly ComponentTracer _tracer;

		/// <summary>
		/// Init new instance of <see cref="ProfileHelperBase"/>
		/// </summary>
		/// <param name="taskManager">Task manager</param>
		/// <param name="productEvents">Events and properties handler</param>
		/// <param name="profileNativeName">Profile native name</param>
		/// <param name="tracer">Profile tracer</param>
		/// <param name="idleStateProvider">Idle state provider</param>
		public ProfileHelperBase(
			ITaskManager taskManager,
			IProfileProductEvents productEvents,
			string profileNativeName,
			ComponentTracer tracer,
			IdleStateProvider idleStateProvider)
		{
			// productEvents is checked here but not stored; only the events filter built at the
			// end of the constructor keeps it.
			Guard.ArgumentIsNotNull(productEvents);
			_taskManager = Guard.EnsureArgumentIsNotNull(taskManager);
			_tracer = Guard.EnsureArgumentIsNotNull(tracer);
			_profileNativeName = Guard.EnsureArgumentIsNotNull(profileNativeName);
			// The parsed name is derived from the same native name, so both fields always describe
			// one profile.
			_profileName = ProfileNameConverter.ParseNativeName(profileNativeName);
			_idleStateProvider = Guard.EnsureArgumentIsNotNull(idleStateProvider);

			// The filter is built last, after every argument has passed its guard.
			_eventsFilter = new ProfileProductEventsFilter(productEvents, profileNativeName);
		}

		/// <summary> Saves cfg for profile, cfg MUST be filled in full form </summary>
		/// <param name="cfg">New cfg for profile</param>
		public PragueErrorCode ApplySettings(Structs.Cfg cfg)
		{
			// Once deletion has been requested, settings are refused with NoSuchObject and the
			// task manager is not called.
			if (_deleting)
			{
				TraceError("task has been deleted", nameof(ApplySettings));
				return PragueErrorCode.NoSuchObject;
			}

			// The result code is returned to the caller even on failure; the trace is the only
			// side effect of an error.
			var result = _taskManager.SetProfileInfo(_profileName, _profileNativeName, cfg);
			if (result != PragueErrorCode.Ok)
			{
				TraceError("SetProfileInfo returns error: {0}", nameof(ApplySettings), result);
			}

			return result;
		}

		/// <summary> Deletes profile </summary>
		public void DeleteProfile()
		{
			// A second delete request is only traced, so the task manager receives at most one
			// delete per instance.
			if (_deleting)
			{
				TraceError("profile already deleted", nameof(DeleteProfile));
				return;
			}

			// The flag is set before the native call, so state changes and settings racing with
			// deletion are refused from this point on. The check and set are not atomic, so two
			// threads can both get past the check.
			_deleting = true;
			_taskManager.DeleteProfile(_profileNativeName);
		}

		/// <summary> Current state of the task, initial state is <see cref="ProfileState.Stopped"/> </summary>
		public ProfileState State { get; protected set; }

		/// <summary> Shows that debug profile should be marked as deleted </summary>
		public bool IsProfileDeleted { get; protected set; }

		/// <summary> Shows that debug profile should be marked as deleting </summary>
		public bool IsProfileDeleting => _deleting;

		/// <summary> Executes profile </summary>
		public void Start() => RequestStateChange(TaskRequestState.Run, DelayFlags.None);

		/// <summary> Aborts profile execution </summary>
		public void Stop() => RequestStateChange(TaskRequestState.Stop, DelayFlags.None);

		/// <summary> Pause profile execution </summary>
		public void Pause() => RequestStateChange(TaskRequestState.Pause, DelayFlags.None);

		/// <summary> Resume profile execution </summary>
		public void Resume() => RequestStateChange(TaskRequestState.Run, DelayFlags.ContinueProfiles);

		/// <summary> Changes the task state </summary>
		/// <param name="state">New state of profile</param>
		/// <param name="flags">Flags for profile state change</param>
		protected void RequestStateChange(TaskRequestState state, DelayFlags flags)
		{
			// Starts at default so the trace has a value even if the call leaves it unchanged.
			PragueErrorCode pragueResult = default;
			// State changes are dropped without a return code after deletion; callers cannot tell
			// this from success.
			if (_deleting)
			{
				TraceError("task has been deleted", nameof(RequestStateChange));
				return;
			}

			// The outcome is only traced here and never reported back to the caller.
			_taskManager.TrySetProfileState(_profileNativeName, state, flags, out pragueResult);
			TraceInfo("set profile state to {0} state result {1}", nameof(RequestStateChange), state, pragueResult);
		}

		/// <summary> Trace with hashcode </summary>
		/// <param name="method">Name of traced method</param>
		[Conditional("TRACE")]
		protected void TraceInfo([CallerMemberName] string? method = null)
		{
			if (ComponentTracer.CanTraceInfo)
			{
				_tracer.TraceInformation($"ProfileHelper.{method} hc={GetHashCode()} Task {_profileNativeName}");
			}
		}

		/// <summary> Trace with hashcode </summary>
		/// <param name="text">Extra text in trace</param>
		/// <param name="method">Name of traced method</param>
		[Conditional("TRACE")]
		protected void TraceInfo(string text, [CallerMemberName] string? method = null)
		{
			if (ComponentTracer.CanTraceInfo)
			{
				_tracer.TraceInformation($"ProfileHelper.{method} hc={GetHashCode()} Task {_profileNativeName} {text}");
			}
		}

		/// <summary> Trace with hashcode</summary>
		/// <param name="format">Format string</param>
		/// <param name="method">Name of traced method</param>
		/// <param name="args">Method params</param>
		[Conditional("TRACE")]
		protected void TraceInfo(string format, string method, params object[]? args)
		{
			if (ComponentTracer.CanTraceInfo)
			{
				_tracer.TraceInformation(
					$"ProfileHelper.{method} " +
					$"hc={GetHashCode()} " +
					$"Task {_profileNativeName} " +
					$"{string.Format(CultureInfo.InvariantCulture, format, args!)}");
			}
		}

		/// <summary> Trace with hashcode, without the method name</summary>
		/// <param name="format">Format string</param>
		/// <param name="args">Format params</param>
		[Conditional("TRACE")]
		protected void TraceInfo(string format, params object[]? args)
		{
			if (ComponentTracer.CanTraceInfo)
			{
				_tracer.TraceInformation(
					$"ProfileHelper hc={GetHashCode()} Task {_profileNativeName} " +
					string.Format(CultureInfo.InvariantCulture, format, args!));
			}
		}

		/// <summary> Trace error with hashcode and state dump</summary>
		/// <param name="format">Format string</param>
		/// <param name="method">Name of traced method</param>
		/// <param name="args">Method params</param>
		[Conditional("TRACE")]
		protected void TraceError(string format, string method, params object[]? args)
		{
			if (ComponentTracer.CanTraceError)
			{
				_tracer.TraceError(
					$"ProfileHelper.{method}" +
					$"({_profileNativeName}, {State}) " +
					$"hc={GetHashCode()}: " +
					string.Format(CultureInfo.InvariantCulture, format, args!));
			}
		}
	}
}
