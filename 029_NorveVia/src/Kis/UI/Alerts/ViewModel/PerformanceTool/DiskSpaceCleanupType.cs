/*
 * Selects which disk cleanup target applies: large files, duplicate files, or both. Both is a
 * separate value, not a combination of flags.
 */
namespace NorveVia.Kis.UI.Alerts.ViewModel.PerformanceTool
{
    public enum DiskSpaceCleanupType
    {
        LargeFiles,
        DuplicateFiles,
        Both,
    }
}
