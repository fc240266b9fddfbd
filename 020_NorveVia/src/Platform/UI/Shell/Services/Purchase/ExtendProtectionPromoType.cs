/*
 * Names promo variants as consecutive integers, including reskin, widget, notification and promo
 * forms of the same cleanup features.
 */
namespace NorveVia.Platform.UI.Shell.Services.Purchase
{
    /// <summary>
    /// Describes types of the components for which we can show tile to get full license
    /// </summary>
    public enum ExtendProtectionPromoType 
    {
        /// <summary>
        /// Protection is pinned to 0 and each later member adds one, so PcSpeedUp is 3 and
        /// ClearPCPromo is 27.
        /// </summary>
        Protection = 0,

        Performance,

        Privacy,

        PcSpeedUp,

        PcSpeedUp_UnusedSystemFiles, 

        PcSpeedUp_RegistryIssues, 

        DuplicateFiles,

        LargeFiles,

        PrivacyCleaner,

        Caption,

        SalesPitches,

        InternetSpeedBoosterItem,

        Vulnerabilities,

        PrivacyCleanerExtended,

        FilesCleaner,

        FreeUpSpace,

        Duplicates,

        FoldersReskin,

        ForFind,

        FilesReskin,

        LargeFilesReskin,

        DuplicatesReskin,

        PCSpeedUpNotification,

        PCSpeedUpWidget,

        JunkFilesWidget,

        CleanDiskPromo,

        DuplicatesPromo,

        ClearPCPromo
    }
}
