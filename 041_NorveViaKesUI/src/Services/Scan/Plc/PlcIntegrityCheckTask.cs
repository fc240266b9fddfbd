/*
 * Defines the concrete PLC integrity-check scan task. It passes every constructor argument
 * unchanged to PlcTask and supplies the matching statistic object, which PlcTask builds through
 * CreateStatistic whenever it resets statistics.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Kes.UI.Services.Scan.Plc
{
    public sealed class PlcIntegrityCheckTask : PlcTask<PlcIntegrityCheckTaskStatistic>
    {
        public PlcIntegrityCheckTask(
            ScanTaskType scanTaskType,
            ProfileName profileName,
            ITaskManager taskManager,
            ProfileStateCache profileStateCache)
            : base(scanTaskType, profileName, taskManager, profileStateCache)
        {
        }

        /// <summary>
        /// Called from the base constructor and on each Start, so every run begins with a new
        /// statistic bound to this task; it runs before this class's constructor body.
        /// </summary>
        protected override PlcIntegrityCheckTaskStatistic CreateStatistic()
        {
            return new PlcIntegrityCheckTaskStatistic(this);
        }
    }
}
