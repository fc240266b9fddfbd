using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.Kes.UI.Services.KSVLA;

namespace NorveVia.Kes.UI.Updater.Services;

/// <summary>
/// Provides unit-testable information about whether there are tasks of any kind available for the user.
/// </summary>
public sealed class UpdaterTaskAvailabilityService : BaseLogic, IUpdaterTaskAvailabilityService
{
    /// <summary>
    /// Application settings to check which tasks can be shown to the user.
    /// </summary>
    private readonly ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings> _applicationSettings;

    /// <summary>
    /// Service to access updater tasks.
    /// </summary>
    private readonly IUpdaterService _updaterService;

    /// <summary>
    /// Service that indicates whether KSVLA is available.
    /// </summary>
    private readonly IKsvlaAvailabilityService _ksvlaAvailability;

    /// <summary>
    /// Initializes a new instance of the <see cref="UpdaterTaskAvailabilityService"/> class.
    /// </summary>
    /// <param name="settingsManager">Settings manager.</param>
    /// <param name="updaterService">Update tasks provider.</param>
    /// <param name="ksvlaAvailability">KSVLA availability service.</param>
    public UpdaterTaskAvailabilityService(
        IPlatformSettingsManager settingsManager,
        IUpdaterService updaterService,
        IKsvlaAvailabilityService ksvlaAvailability)
        : base("Updater")
    {
        // Only the ApplicationSettings source is kept; the settings manager itself is not stored.
        _applicationSettings = Guard.EnsureArgumentIsNotNull(settingsManager).ApplicationSettings;
        _updaterService = Guard.EnsureArgumentIsNotNull(updaterService);
        _ksvlaAvailability = Guard.EnsureArgumentIsNotNull(ksvlaAvailability);
    }

    /// <inheritdoc/>
    public bool IsAnyUpdaterTaskVisibleToUser()
    {
        // GetAllTasks is called once per check, so the result reflects the updater service at this
        // moment and is not cached here.
        var tasks = _updaterService.GetAllTasks();
        Tracer.TraceInformation($"Updater service return all task list: {tasks.Select(t => t.ProfileNativeName).Dump()}");

        // The settings facade is rebuilt for every task, so each call to CanUserViewTask reads the
        // settings current at that point. An empty task list yields false without reading
        // settings.
        return tasks.Any(t => CanUserViewTask(t, new ApplicationSettingsFacade(_applicationSettings.GetSettings())));
    }

    /// <inheritdoc />
    public bool CanUserViewTask(KesUpdaterTask kesUpdaterTask, ApplicationSettingsFacade applicationSettings)
    {
        // A local task is hidden only when all three conditions hold: local tasks are disallowed
        // by policy, the task is not a group task, and KSVLA is not available. When KSVLA is
        // available, local tasks stay visible even if policy disallows them.
        if (!applicationSettings.IsAllowLocalTasks &&
            !kesUpdaterTask.IsGroupTask &&
            !_ksvlaAvailability.IsKsvlaAvailable)
        {
            Tracer.TraceInformation($"{kesUpdaterTask.ProfileNativeName} task excluded due to AllowLocalTasks = {applicationSettings.IsAllowLocalTasks}");
            return false;
        }

        // The group-task rule is independent of KSVLA availability. A group task is hidden
        // whenever group task display is disallowed.
        if (!applicationSettings.IsAllowGroupTasksDisplay &&
            kesUpdaterTask.IsGroupTask)
        {
            Tracer.TraceInformation($"{kesUpdaterTask.ProfileNativeName} task excluded due to AllowGroupTasksDisplay = {applicationSettings.IsAllowGroupTasksDisplay}");
            return false;
        }

        // A task that passes both rules is visible. For example, a group task with group display
        // allowed is visible regardless of the local-task setting.
        return true;
    }
}
