using System;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    /// <summary>
    /// The parental control requests, handed to the parental control launcher (assigned in the
    /// constructor in ViewNavigator.cs).
    /// </summary>
    public sealed partial class ViewNavigator : IParentalControlViewLauncher
    {
        private readonly Lazy<IParentalControlViewLauncher> _parentalControlViewLauncher;

        public void ShowParentalControl(PurchaseScenario scenario) => _parentalControlViewLauncher.Value.ShowParentalControl();

        public void ShowBlockedWebsitesAndDownloads(string userId) =>
            _parentalControlViewLauncher.Value.ShowBlockedWebsitesAndDownloads(userId);

        public void ShowBlockedWebsitesAndDownloads(string userId, NorveVia.Kis.UI.ParentalControl.UserControls.RangeSelectorControl.TimeRange timeRange) =>
            _parentalControlViewLauncher.Value.ShowBlockedWebsitesAndDownloads(userId, timeRange);

        public void ShowInternetUsageStatisticsForUser(string userId) =>
            _parentalControlViewLauncher.Value.ShowInternetUsageStatisticsForUser(userId);

        public void ShowParentalControl() =>
            _parentalControlViewLauncher.Value.ShowParentalControl();

        public void ShowParentalControlAccountMainScreen(string userId) =>
            _parentalControlViewLauncher.Value.ShowParentalControlAccountMainScreen(userId);

        public void ShowParentalControlApplicationAddingErrorDialog() =>
            _parentalControlViewLauncher.Value.ShowParentalControlApplicationAddingErrorDialog();

        public void ShowParentalControlApplicationClosedWarning(ulong appId, DateTime terminateTime) =>
            _parentalControlViewLauncher.Value.ShowParentalControlApplicationClosedWarning(appId, terminateTime);

        public void ShowParentalControlApplications(string userId) =>
            _parentalControlViewLauncher.Value.ShowParentalControlApplications(userId);

        public void ShowParentalControlApplicationSafelyClosingWarning(ulong appId, DateTime terminateTime, bool warningCancelled) =>
            _parentalControlViewLauncher.Value.ShowParentalControlApplicationSafelyClosingWarning(appId, terminateTime, warningCancelled);

        public void ShowParentalControlApplicationUsageReportPage(string userId) =>
            _parentalControlViewLauncher.Value.ShowParentalControlApplicationUsageReportPage(userId);

        public void ShowParentalControlApplicationUsageRestrictedWarning(ulong appId, DateTime terminateTime) =>
            _parentalControlViewLauncher.Value.ShowParentalControlApplicationUsageRestrictedWarning(appId, terminateTime);

        public void ShowParentalControlApplicationUsageRestrictionDialog(NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications.ApplicationItem application, string userId) =>
            _parentalControlViewLauncher.Value.ShowParentalControlApplicationUsageRestrictionDialog(application, userId);

        public void ShowParentalControlComputerUsageReportPage(string userId) =>
            _parentalControlViewLauncher.Value.ShowParentalControlComputerUsageReportPage(userId);

        public void ShowParentalControlComputerUsageRestrictedWarning(DateTime terminateTime, bool warningCancelled) =>
            _parentalControlViewLauncher.Value.ShowParentalControlComputerUsageRestrictedWarning(terminateTime, warningCancelled);

        public void ShowParentalControlEsrbCategories(string userId) =>
            _parentalControlViewLauncher.Value.ShowParentalControlEsrbCategories(userId);

        public void ShowParentalControlImportExportSettingsErrorDialog(ResultCode errorCode, bool isImportError) =>
            _parentalControlViewLauncher.Value.ShowParentalControlImportExportSettingsErrorDialog(errorCode, isImportError);

        public void ShowParentalControlInternetUsageRestrictedWarning(DateTime terminateTime) =>
            _parentalControlViewLauncher.Value.ShowParentalControlInternetUsageRestrictedWarning(terminateTime);

        public void ShowParentalControlPegiCategories(string userId) =>
            _parentalControlViewLauncher.Value.ShowParentalControlPegiCategories(userId);

        public void ShowParentalControlSettingsForUser(NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.SettingsTabId tabId, string userId) =>
            _parentalControlViewLauncher.Value.ShowParentalControlSettingsForUser(tabId, userId);

        public void ShowParentalControlUserProfile(string userId) =>
            _parentalControlViewLauncher.Value.ShowParentalControlUserProfile(userId);

        public void ShowPersonalInformationSettingsPage(string userId) =>
            _parentalControlViewLauncher.Value.ShowPersonalInformationSettingsPage(userId);

        public void ShowWebsiteCategoriesSettingsForUser(string userId) =>
            _parentalControlViewLauncher.Value.ShowWebsiteCategoriesSettingsForUser(userId);

        public void ShowWebsiteExclusionRuleForUser(string websiteUrl, string userId) =>
            _parentalControlViewLauncher.Value.ShowWebsiteExclusionRuleForUser(websiteUrl, userId);

        public RequestResult ShowWebsitesExclusionsForCurrentUser(UrlFltAskAction askAction) =>
            _parentalControlViewLauncher.Value.ShowWebsitesExclusionsForCurrentUser(askAction);

        public void ShowWebsitesExclusionsForUser(string userId) =>
            _parentalControlViewLauncher.Value.ShowWebsitesExclusionsForUser(userId);

        public void ShowWordsTrackingReportForUser(string userId) =>
            _parentalControlViewLauncher.Value.ShowWordsTrackingReportForUser(userId);
    }
}
