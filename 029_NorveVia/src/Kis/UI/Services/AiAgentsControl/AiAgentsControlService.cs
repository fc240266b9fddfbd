/*
 * Keeps a locked, cached copy of whether AI-agent categorization is on in the application-control
 * service settings, and raises CategorizationChanged then StateChanged when that copy flips. The
 * constructor subscribes to the profile settings' Changed event and runs one reload at once. Each
 * reload reads the service value and compares it with the cache under the lock; only a difference
 * updates the cache, syncs settings and traces, and the events fire after the lock is released.
 * State and IsCategorizationEnabled read only the cache, and GetAgents queries the
 * application-control session on each call.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;
using NorveVia.Platform.UI.Shell.AiAgentsControl;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.Platform.NativeInterop.Enums.Hips;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Structs;
using System;
using System.Collections.Generic;
using System.Linq;
using Application = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Application;

namespace NorveVia.Kis.UI.Services.AiAgentsControl;

public sealed class AiAgentsControlService : IAiAgentsControlService
{
	/// <summary>
	/// Both events start with an empty delegate, so they can be raised without a null check even
	/// before anyone subscribes.
	/// </summary>
	public event EventHandler CategorizationChanged = EmptyDelegate.For<EventHandler>();

	// IAiAgentsControlService: the state changes when the categorization flag does (a reading:
	// categorization off is DisabledAppControlForAiAgents; nothing here reports the other states).
	public event EventHandler StateChanged = EmptyDelegate.For<EventHandler>();

	public AiAgentsControlState State => IsCategorizationEnabled() ? AiAgentsControlState.Running : AiAgentsControlState.DisabledAppControlForAiAgents;

	public void EnableAiCategorization(bool enable)
	{
		// Only the service setting is written here; the cache and the events change later, when
		// the settings Changed event leads ReloadSettings to see a new value.
		_settingsOverFacadeController.Apply(settings =>
		{
			settings.AiAgentsCategorizationEnabled = enable;
			return settings;
		});
	}

	/// <summary>
	/// Guards _isCategorizationEnabled, so the compare-and-set in ReloadSettings and the reads in
	/// IsCategorizationEnabled cannot interleave.
	/// </summary>
	private readonly object _lock = new object();

	private readonly ComponentTracer _tracer;

	private readonly ApplicationControlFacadeSettings _settingsOverFacadeController;

	private readonly PragueProfileSettings<CHipsSettings> _settingsController;

	private IApplicationControlSession _session;

	private bool _isCategorizationEnabled;

	public AiAgentsControlService(IPlatformSettingsManager settingsManager, IApplicationControlSession applicationControlSession)
	{
		Guard.ArgumentIsNotNull(settingsManager, null, "settingsManager");
		_session = Guard.EnsureArgumentIsNotNull(applicationControlSession, null, "applicationControlSession");
		_tracer = ComponentTracer.Get("AiAgentsControl", this, false);
		_settingsOverFacadeController = settingsManager.ApplicationControlSettingsOverFacade;
		_settingsController = settingsManager.ApplicationControlSettings;
		_settingsController.Changed += OnSettingsChanged;
		// The cache starts false, so if the service already reports true, this first reload flips
		// it and raises both events.
		UpdateSettingsFromService();
	}

	public bool IsCategorizationEnabled()
	{
		lock (_lock)
		{
			return _isCategorizationEnabled;
		}
	}

	public IEnumerable<Application> GetAgents()
	{
		// Keeps only group entries whose parent is the AI-agents group; ToList returns a snapshot,
		// so later session changes do not show in it.
		return _session.GetApplications().Where((Application a) => a.ParentId == HipsConstants.KLAiAgentsGroupId && a.IsGroup).ToList();
	}

	private void OnSettingsChanged(object o, EventArgs e)
	{
		UpdateSettingsFromService();
	}

	private void UpdateSettingsFromService()
	{
		if (ReloadSettings())
		{
			// Raised outside the lock, so handlers may call IsCategorizationEnabled or State
			// without blocking.
			CategorizationChanged(this, EventArgs.Empty);
			StateChanged(this, EventArgs.Empty);
		}
	}

	private bool ReloadSettings()
	{
		lock (_lock)
		{
			NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Settings serviceSettings = _settingsOverFacadeController.GetServiceSettings();
			bool aiAgentsCategorizationEnabled = serviceSettings.AiAgentsCategorizationEnabled;
			// An unchanged value returns false, which skips the sync, the trace and both events,
			// so repeated Changed notifications are harmless.
			if (aiAgentsCategorizationEnabled == _isCategorizationEnabled)
			{
				return false;
			}
			_isCategorizationEnabled = aiAgentsCategorizationEnabled;
			_settingsOverFacadeController.SyncSettingsWithService();
			_tracer.TraceInformation($"CategorizationEnabled changed to {_isCategorizationEnabled}");
			return true;
		}
	}
}
