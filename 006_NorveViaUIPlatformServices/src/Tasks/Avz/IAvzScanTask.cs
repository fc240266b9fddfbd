/*
 * A task-manager task that starts either from an inline script or from a script base plus script
 * ids, each in a given execution mode. It also exposes its scan statistics, and both starts return
 * a bool.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.AvzFacade;
using NorveVia.UI.Platform.Services.Tasks.Common;
using NorveVia.UI.Platform.Services.Tasks.Statistics;

namespace NorveVia.UI.Platform.Services.Tasks.Avz
{

public interface IAvzScanTask : ITaskManagerTask
{
    bool StartInlineAsync(string script, ScriptExecutionMode scriptMode);
    bool StartAsync(string scriptBase, ScriptExecutionMode scriptMode, IEnumerable<uint> scriptIds);
    IAvzScanStatisticsWrapper GetAvzScanStatisticsWrapper();
}

} // NorveVia.UI.Platform.Services.Tasks.Avz
