/*
 * Answers, for each screen of the application, whether that screen's view is currently visible and
 * focused. Every query passes a view type to the inherited generic check or combines several such
 * checks.
 */
using NorveVia.Kis.UI.Backup.View;
using NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.View;
using NorveVia.Kis.UI.Zalsalio.View;
using NorveVia.Kis.UI.PatchManagement.UpdateList.View;
using NorveVia.Kis.UI.PerformanceTools.View;
using NorveVia.Kis.UI.PerformanceTools.View.Common;
using NorveVia.Kis.UI.PerformanceTools.View.FreeSpace.OldProgramsPage;
using NorveVia.Kis.UI.Protection.View;
using NorveVia.Kis.UI.SafeKids.Integration.View;
using NorveVia.Kis.UI.Scan.View;
using NorveVia.Kis.UI.TotalScan.View;
using NorveVia.Kis.UI.WeakSettings.SettingsList.View;
using NorveVia.Kis.UI.WeakSettings.SettingsScan.View;
using NorveVia.UI.Core.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    /// <summary>
    /// Holds no state of its own, so each call reads the current view state through the base class
    /// and the results can differ between calls.
    /// </summary>
    public sealed class ViewFocusStateProvider : ViewFocusStateProviderBase, ICommonViewFocusStateProvider
    {
        public bool IsOldProgramsPageViewVisibleAndFocused() => IsViewVisibleAndFocused<OldProgramsPage>();
        public bool IsProgressPageVisibleAndFocused() => IsViewVisibleAndFocused<ProgressPage>();
        /// <summary>
        /// Tests PerformancePage, the same view type that the backup check accepts, so both queries
        /// return true while that page is visible and focused.
        /// </summary>
        public bool IsPatchManagementScanViewVisibleAndFocused() => IsViewVisibleAndFocused<PerformancePage>();
        public bool IsPatchManagementListViewVisibleAndFocused() => IsViewVisibleAndFocused<ThirdPartyUpdateListView>();
        public bool IsHdpViewVisibleAndFocused() => IsViewVisibleAndFocused<HdpView>();
        /// <summary>
        /// Returns true if either PerformancePage or BackupPage is visible and focused, and
        /// BackupPage is tested only when PerformancePage is not.
        /// </summary>
        public bool IsBackupViewVisibleAndFocused() => IsViewVisibleAndFocused<PerformancePage>() || IsViewVisibleAndFocused<BackupPage>();
        /// <summary>
        /// Also returns true for ProtectionPage, not only the two weak-settings views, and stops at
        /// the first check that succeeds.
        /// </summary>
        public bool IsWeakSettingsScanOrListViewVisibleAndFocused() => IsWeakSettingsScanViewVisibleAndFocused() || IsWeakSettingsListViewVisibleAndFocused() || IsProtectionViewVisibleAndFocused();
        public bool IsWeakSettingsScanViewVisibleAndFocused() => IsViewVisibleAndFocused<WeakSettingsScanView>();
        public bool IsWeakSettingsListViewVisibleAndFocused() => IsViewVisibleAndFocused<WeakSettingsListView>();
        public bool IsProtectionViewVisibleAndFocused() => IsViewVisibleAndFocused<ProtectionPage>();
        public bool IsSafeKidsViewVisibleAndFocused() => IsViewVisibleAndFocused<SafeKidsIntegrationPage>();
        public bool IsZalsalioViewVisibleAndFocused() => IsViewVisibleAndFocused<ZalsalioIntegrationPage>();
        public bool IsScanTaskManagerVisibleAndFocused() => IsViewVisibleAndFocused<ScanTaskManager>();
        public bool IsTotalScanVisibleAndFocused() => IsViewVisibleAndFocused<TotalScanPage>();
    }
}
