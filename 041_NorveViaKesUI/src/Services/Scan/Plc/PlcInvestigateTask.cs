/*
 * Defines the concrete PLC investigation scan task. It forwards all constructor arguments to
 * PlcTask and creates its statistic object, which the base requests on construction and on each
 * Start.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Kes.UI.Services.Scan.Plc
{
    public sealed class PlcInvestigateTask : PlcTask<PlcInvestigateTaskStatistic>
    {
        public PlcInvestigateTask(
            ScanTaskType scanTaskType,
            ProfileName profileName,
            ITaskManager taskManager,
            ProfileStateCache profileStateCache)
            : base(scanTaskType, profileName, taskManager, profileStateCache)
        {
        }

        /// <summary>
        /// Called from the base constructor before this class's constructor body runs, so it must
        /// not depend on subclass fields.
        /// </summary>
        protected override PlcInvestigateTaskStatistic CreateStatistic()
        {
            return new PlcInvestigateTaskStatistic(this);
        }
    }
}
