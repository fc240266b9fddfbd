using System;

using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kes.UI.Services.Scan;

/// <summary>
///     Scan of System Integrity Monitor entity.
/// </summary>
public sealed class IntegrityCheckScanTask : ScanTaskBase<IntegrityCheckScanStatistic>
{
    /// <summary>
    ///   Occurs when the Profile was changed.
    /// </summary>
    public event EventHandler Modified = delegate { };

    /// <summary>
    ///     Initializes a new instance of the <see cref="IntegrityCheckScanTask" /> class.
    /// </summary>
    /// <param name="currentProfileNativeName">Name of current profile native.</param>
    /// <param name="taskManager">ProductApp NativeInterop task manager.</param>
    /// <param name="activeDisinfectionWatcher">Active disinfection watcher.</param>
    /// <param name="productEvents">Events between product and prague.</param>
    /// <param name="profileStateCache">ProductApp profile state cache.</param>
    public IntegrityCheckScanTask(string currentProfileNativeName, ITaskManager taskManager, IActiveDisinfectionWatcher activeDisinfectionWatcher,
        ProductEvents productEvents, ProfileStateCache profileStateCache)
        : base(ScanTaskType.IntegrityCheck, currentProfileNativeName, taskManager, activeDisinfectionWatcher, profileStateCache, true)
    {
        // The base constructor runs before this check, so a null productEvents fails only after
        // base initialisation.
        productEvents.ArgumentIsNotNull(nameof(productEvents));
        // This handler holds a strong reference from productEvents to the task, so the task lives
        // as long as productEvents.
        productEvents.ProfileModified += OnProfileModified;
    }

    /// <summary>
    ///     Gets the scan schedule.
    /// </summary>
    /// <value>The scan schedule.</value>
    public TaskSchedule Schedule => (TaskSchedule)TaskManager.GetProfileInfo<Cfg>(ProfileName, CurrentProfileNativeName).schedule.DeepCopyStruct();

    /// <inheritdoc />
    protected override IntegrityCheckScanStatistic CreateStatistic()
    {
        return new IntegrityCheckScanStatistic(this);
    }

    private void OnProfileModified(object sender, PragueMessageArgs<ProfileBase> args)
    {
        ProfileBase profile = args.Message;
        // Profile change events come for every profile; only those whose name equals this task's
        // native profile name raise Modified.
        if (profile.name != CurrentProfileNativeName)
            return;

        Tracer.TraceInformation($"Profile Modified for IntegrityCheck scan task {CurrentProfileNativeName}");
        // Modified starts with an empty delegate, so it can be invoked without a null check.
        Modified(this, EventArgs.Empty);
    }
}
