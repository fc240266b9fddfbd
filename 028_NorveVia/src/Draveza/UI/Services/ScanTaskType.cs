/*
 * Scan task type codes: -3 to -1 for Unknown, custom area scan and removables scan, 0 for
 * IdleScan, then positive codes 1 to 0x16, with 6 and 8 left unused.
 */
namespace NorveVia.Kis.UI.Services
{
	public enum ScanTaskType
	{
		/// <summary>
		/// Unknown is -3, not 0, so default(ScanTaskType) is IdleScan rather than Unknown.
		/// </summary>
		Unknown = -3,
		CustomAreaScan = -2,
		RemovablesScan = -1,
		IdleScan = 0,
		FullScan = 0x00000001,
		VulnerabilityScan = 0x00000002,
		CriticalAreaScan = 0x00000003,
		QScan = 0x00000004,
		ActiveThreatCure = 0x00000005,
		UnwantedProductDiscoveryTask = 0x00000007,
		ProductDiscoveryTaskType = 0x00000009,
        PatchManagementScheduleTask = 0x0000000A,
		IntegrityCheck = 0x0000000B,
		ContextScan = 0x0000000C,
		Update = 0x0000000D,
		GroupScanTask = 0x0000000E,
        GroupIntegrityCheckTask = 0x0000000F,
        PlcInvestigateTask = 0x00000010,
        PlcCheckTask = 0x00000011,
        BaselineUpdateTask = 0x00000012,
        SystemIntegrityCheckTask = 0x00000013,
        MalwareScanTask = 0x00000014,
        // Named by the schedule page's option lists; no file gives their values: the next free ones.
        StartupScan = 0x00000015,
        IntelliFenceScan = 0x00000016,
    }
}
