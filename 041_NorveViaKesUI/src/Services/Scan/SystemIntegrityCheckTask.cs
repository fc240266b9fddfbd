/*
 * Gives the monitor task base a fixed SystemIntegrityCheckTask type for one profile name and
 * passes the task manager, profile state cache and product events through unchanged; it adds no
 * behaviour of its own.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Platform.NativeInterop;
using ScanTaskType = NorveVia.Kis.UI.Services.ScanTaskType;

namespace NorveVia.Kes.UI.Services.Scan
{
    public sealed class SystemIntegrityCheckTask : SystemIntegrityMonitorTaskBase
    {
        public SystemIntegrityCheckTask(string currentProfileNativeName, ITaskManager taskManager,
            ProfileStateCache profileStateCache, ProductEvents productEvents)
            : base(currentProfileNativeName, ScanTaskType.SystemIntegrityCheckTask, taskManager,
                profileStateCache, productEvents)
        {
        }
    }
}
