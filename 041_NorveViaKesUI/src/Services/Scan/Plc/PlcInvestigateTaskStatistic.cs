/*
 * Holds investigation counters for one task, read from ProfileStatistics supplied by
 * ScanTaskStatisticBase, and formats them for the trace PlcTask writes after each refresh.
 */
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Kes.UI.Services.Scan.Plc
{
    public sealed class PlcInvestigateTaskStatistic : ScanTaskStatisticBase<PlcInvestigatorStatistics>
    {
        public PlcInvestigateTaskStatistic(IScanTask scanTask) : base(scanTask)
        {
        }

        /// <summary>
        /// Produces text like "AllPLCInvestigated: 7; ErrorPLCInvestigated: 1; OkPLCInvestigated:
        /// 6", with labels taken from nameof.
        /// </summary>
        public override string ToString()
        {
            return $"{nameof(ProfileStatistics.AllPLCInvestigated)}: {ProfileStatistics.AllPLCInvestigated}; " +
                   $"{nameof(ProfileStatistics.ErrorPLCInvestigated)}: {ProfileStatistics.ErrorPLCInvestigated}; " +
                   $"{nameof(ProfileStatistics.OkPLCInvestigated)}: {ProfileStatistics.OkPLCInvestigated}";
        }
    }
}
