/*
 * Specializes the shared status-plus-payload holder for document statistics, so a status and its
 * DocumentStatistics travel together, read-only after construction.
 */
using NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.StorageStatistics;

namespace NorveVia.Kis.UI.PremiumServices.Models.Zalsalio
{
    public sealed class DocumentStatisticsData : StatisticsData<DocumentStatistics>
    {
        public DocumentStatisticsData(StatisticsStatus statisticsStatus, DocumentStatistics documentStatistics)
            : base(statisticsStatus, documentStatistics)
        {
        }
    }
}
