/*
 * Specializes the shared status-plus-payload holder for password statistics, so a status and its
 * PasswordStatistics travel together, read-only after construction.
 */
using NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.StorageStatistics;

namespace NorveVia.Kis.UI.PremiumServices.Models.Zalsalio
{
    public sealed class PasswordStatisticsData : StatisticsData<PasswordStatistics>
    {
        public PasswordStatisticsData(StatisticsStatus statisticsStatus, PasswordStatistics passwordStatistics)
            : base(statisticsStatus, passwordStatistics)
        {
        }
    }
}
