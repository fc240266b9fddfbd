/*
 * Switches a scan task's behavior to a state given as a runtime Type, not as an instance.
 */
using System;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Behaviors;

public interface IScanTaskBehavior
{
    void SetState(Type stateType);
}
