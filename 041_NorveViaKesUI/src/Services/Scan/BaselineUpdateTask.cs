using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.Settings.CompatibilityLayer;
using NorveVia.Platform.NativeInterop;

namespace NorveVia.Kes.UI.Services.Scan;

/// <summary>
///     System Integrity Monitor Task entity.
/// </summary>
public sealed class BaselineUpdateTask : SystemIntegrityMonitorTaskBase
{
    /// <summary>
    ///     Initializes a new instance of the <see cref="BaselineUpdateTask" /> class.
    /// </summary>
    /// <param name="currentProfileNativeName">Name of current profile native.</param>
    /// <param name="taskManager">ProductApp NativeInterop task manager.</param>
    /// <param name="profileStateCache">ProductApp profile state cache.</param>
    /// <param name="productEvents">Events between product and prague.</param>
    public BaselineUpdateTask(string currentProfileNativeName, ITaskManager taskManager, ProfileStateCache profileStateCache, ProductEvents productEvents)
        : base(currentProfileNativeName, ScanTaskType.BaselineUpdateTask, taskManager, profileStateCache, productEvents)
    {
    }
}
