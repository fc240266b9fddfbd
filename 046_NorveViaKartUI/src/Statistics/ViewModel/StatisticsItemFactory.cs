/*
 * Builds one statistics tile per activity category from a 7-day and a 30-day Report, choosing
 * which report counters each tile shows and whether it is secondary or hides its details link.
 * Each method reads the same counter from both reports, so the two numbers on a tile always come
 * from matching fields. StatisticsViewModel calls these methods in display order after both
 * reports load.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.ActivityReport;

namespace NorveVia.Kart.UI.Statistics.ViewModel
{
    public static class StatisticsItemFactory
    {
        /// <summary>
        /// The total adds local threats and malware-scan threats for each period; e.g. 4 local and
        /// 3 scan threats in 7 days show as 7. This is the real-time protection tile's count plus
        /// the malware-scan tile's count.
        /// </summary>
        public static StatisticsItemViewModel CreateTotalNumber(
            Report activity7Days,
            Report activity30Days,
            Action detailsAction) =>
            new StatisticsItemViewModel(
                StatisticsItemType.TotalNumber,
                activity7Days.LocalThreats + activity7Days.MalwareScanThreats,
                activity30Days.LocalThreats + activity30Days.MalwareScanThreats,
                detailsAction);
        /// <summary>
        /// Passing true marks this tile as secondary; the malware-scan and blocked-machines tiles
        /// are the only others built that way.
        /// </summary>
        public static StatisticsItemViewModel CreateRealTimeProtection(
            Report activity7Days,
            Report activity30Days,
            Action detailsAction) =>
            new StatisticsItemViewModel(
                StatisticsItemType.RealTimeProtection,
                activity7Days.LocalThreats,
                activity30Days.LocalThreats,
                detailsAction,
                true);
        public static StatisticsItemViewModel CreateMalwareScan(
            Report activity7Days,
            Report activity30Days,
            Action detailsAction) =>
            new StatisticsItemViewModel(
                StatisticsItemType.MalwareScan,
                activity7Days.MalwareScanThreats,
                activity30Days.MalwareScanThreats,
                detailsAction,
                true);
        public static StatisticsItemViewModel CreateRolledBackFiles(
            Report activity7Days,
            Report activity30Days,
            Action detailsAction) =>
            new StatisticsItemViewModel(
            StatisticsItemType.RolledBackFiles,
                activity7Days.RolledBackFiles,
                activity30Days.RolledBackFiles,
                detailsAction);
        public static StatisticsItemViewModel CreateBlockedApps(
            Report activity7Days,
            Report activity30Days,
            Action detailsAction) =>
            new StatisticsItemViewModel(
                StatisticsItemType.BlockedApps,
                activity7Days.BlockedApps,
                activity30Days.BlockedApps,
                detailsAction);
        /// <summary>
        /// No details action comes from the caller: an empty action fills the command and
        /// hideDetails is set so the tile shows no link to it. The scanned apps and processes tile
        /// is built the same way.
        /// </summary>
        public static StatisticsItemViewModel CreateNetworkAttack(
            Report activity7Days,
            Report activity30Days) =>
            new StatisticsItemViewModel(
                StatisticsItemType.NetworkAttack,
                activity7Days.RemoteThreats,
                activity30Days.RemoteThreats,
                () => { },
                isSecondaryStatistic: false,
                hideDetails: true);
        /// <summary>
        /// The blocked-machines tile counts blocked network sessions rather than a separate machine
        /// counter.
        /// </summary>
        public static StatisticsItemViewModel CreateBlockedMachines(
            Report activity7Days,
            Report activity30Days,
            Action detailsAction) =>
            new StatisticsItemViewModel(
                StatisticsItemType.BlockedMachines,
                activity7Days.BlockedNetworkSessions,
                activity30Days.BlockedNetworkSessions,
                detailsAction,
                true);
        public static StatisticsItemViewModel CreateVulnerabilityScan(
            Report activity7Days,
            Report activity30Days,
            Action detailsAction) =>
            new StatisticsItemViewModel(
                StatisticsItemType.VulnerabilityScan,
                activity7Days.VulnScanThreats,
                activity30Days.VulnScanThreats,
                detailsAction);
        /// <summary>
        /// ScannedFiles is cast to uint to fit the tile's uint counts; every other counter is
        /// passed without a cast.
        /// </summary>
        public static StatisticsItemViewModel CreateScannedFiles(
            Report activity7Days,
            Report activity30Days,
            Action detailsAction) =>
            new StatisticsItemViewModel(
                StatisticsItemType.ScannedFiles,
                (uint)activity7Days.ScannedFiles,
                (uint)activity30Days.ScannedFiles,
                detailsAction);
        public static StatisticsItemViewModel CreateScannedAppsProcesses(
            Report activity7Days,
            Report activity30Days) =>
            new StatisticsItemViewModel(
                StatisticsItemType.ScannedAppsProcesses,
                activity7Days.ScannedProcesses,
                activity30Days.ScannedProcesses,
                () => { },
                isSecondaryStatistic: false,
                hideDetails: true);
    }
}
