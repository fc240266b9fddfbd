/*
 * Holds integrity-check counters for one task. ScanTaskStatisticBase supplies ProfileStatistics
 * from the profile, and ToString formats those counters for the trace line PlcTask writes after
 * each refresh.
 */
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Kes.UI.Services.Scan.Plc
{
    public sealed class PlcIntegrityCheckTaskStatistic : ScanTaskStatisticBase<PlcCheckerStatistics>
    {
        public PlcIntegrityCheckTaskStatistic(IScanTask scanTask)
            : base(scanTask)
        {
        }

        /// <summary>
        /// Produces text like "LastDetectDate: ...; FailPLCIntegrity: 2; ErrorPLCIntegrity: 0;
        /// OkPLCIntegrity: 5"; nameof keeps the labels in step with property renames.
        /// </summary>
        public override string ToString()
        {
            return $"{nameof(ProfileStatistics.LastDetectDate)}: {ProfileStatistics.LastDetectDate}; " +
                   $"{nameof(ProfileStatistics.FailPLCIntegrity)}: {ProfileStatistics.FailPLCIntegrity}; " +
                   $"{nameof(ProfileStatistics.ErrorPLCIntegrity)}: {ProfileStatistics.ErrorPLCIntegrity}; " +
                   $"{nameof(ProfileStatistics.OkPLCIntegrity)}: {ProfileStatistics.OkPLCIntegrity}";
        }
    }
}
