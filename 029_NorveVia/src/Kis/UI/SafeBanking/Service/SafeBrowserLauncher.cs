/*
 * Starts the protected browser on a URL through the native launcher interface and returns the
 * result as a task. The URL-only overload looks up the current user's saved default browser and
 * passes it to the explicit-browser overload. That overload builds a LaunchInfo marked as a safe
 * browser, tagged with this process's id, and runs the native launch on a started task. The
 * settings object and the user SID are read once in the constructor and reused for every launch.
 */
using System.Diagnostics;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking.SafeBrowser;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.SafeMoney.Settings;

namespace NorveVia.Kis.UI.SafeBanking.Service;

public sealed class SafeBrowserLauncher
{
	private static readonly ComponentTracer Tracer = ComponentTracer.Get("SafeMoney");

	private readonly IUiSafeBrowserLauncher _launcher;
	private readonly SafeBankingSettings _settings;
	private readonly string _userId;

	public bool IsFirstSafeBrowserLaunch => _launcher.IsFirstSafeBrowserLaunch();

	public SafeBrowserLauncher(IUiSafeBrowserLauncher launcher, IPlatformSettingsManager settingsManager, IIdentityProvider identityProvider)
	{
		Guard.ArgumentIsNotNull(launcher, "launcher");
		Guard.ArgumentIsNotNull(settingsManager, "settingsManager");
		Guard.ArgumentIsNotNull(identityProvider, "identityProvider");
		_launcher = launcher;
		_settings = settingsManager.SafeMoneySettings;
		// The SID is stored once, so every later launch reads the settings of the user who was
		// current when this object was built.
		_userId = identityProvider.CurrentUserSid;
	}

	public Task<ResultCode> Launch(string url, bool? transferBrowserProfile = null)
	{
		Guard.ArgumentIsNotNull(url, "url");
		// Per-user settings are keyed by the stored SID, and only DefaultBrowser is used from
		// them.
		UserTaskSettings currentUserSettings = _settings.GetSettings().GetOrCreateCurrentUserSettings(_userId);
		Guard.IsNotNull(currentUserSettings, "currentUserSettings must be not null.", "currentUserSettings");
		return Launch(url, currentUserSettings.DefaultBrowser, transferBrowserProfile);
	}

	public Task<ResultCode> Launch(string url, BrowserType browserType, bool? transferBrowserProfile = null)
	{
		Guard.ArgumentIsNotNull(url, "url");
		Tracer.TraceInformation($"Launching url={url} in browser={browserType}");
		using Process process = Process.GetCurrentProcess();
		LaunchInfo info = new LaunchInfo
		{
			BrowserType = browserType,
			UserPid = process.Id,
			IsSafeBrowser = true,
			NavigateParams = 
			{
				Url = url
			},
			TransferBrowserProfile = transferBrowserProfile
		};
		// The native call runs inside a task that is started on the current scheduler before it is
		// returned. Callers get a running task and must await it to read the ResultCode.
		Task<ResultCode> task = new Task<ResultCode>(() => _launcher.Launch(info));
		task.Start();
		Guard.ArgumentIsNotNull(task, "task");
		return task;
	}
}
