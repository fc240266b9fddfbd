/*
 * Opens the parental control screens, dialogs and warnings. Most members take the id of the user
 * whose settings or reports to show. The application and usage warnings take a terminate time, and
 * some also take an application id. ShowWebsitesExclusionsForCurrentUser is the only member that
 * returns a value, a RequestResult. Partly qualified type names such as
 * UserControls.RangeSelectorControl.TimeRange resolve against the enclosing
 * NorveVia.Kis.UI.ParentalControl namespace.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Platform.Services;


namespace NorveVia.Kis.UI.ParentalControl.Service
{
  public interface IParentalControlViewLauncher
  {
    void ShowBlockedWebsitesAndDownloads(string userId);

    /// <summary>
    /// Overload that also takes the time range to show, instead of leaving it to the
    /// single-argument form.
    /// </summary>
    void ShowBlockedWebsitesAndDownloads(string userId, UserControls.RangeSelectorControl.TimeRange timeRange);

    void ShowInternetUsageStatisticsForUser(string userId);

    void ShowParentalControl();

    void ShowParentalControlAccountMainScreen(string userId);

    void ShowParentalControlApplicationAddingErrorDialog();

    void ShowParentalControlApplicationClosedWarning(ulong appId, DateTime terminateTime);

    void ShowParentalControlApplications(string userId);

    void ShowParentalControlApplicationSafelyClosingWarning(ulong appId, DateTime terminateTime, bool warningCancelled);

    void ShowParentalControlApplicationUsageReportPage(string userId);

    void ShowParentalControlApplicationUsageRestrictedWarning(ulong appId, DateTime terminateTime);

    void ShowParentalControlApplicationUsageRestrictionDialog(ViewModel.Settings.Applications.ApplicationItem application, string userId);

    void ShowParentalControlComputerUsageReportPage(string userId);

    void ShowParentalControlComputerUsageRestrictedWarning(DateTime terminateTime, bool warningCancelled);

    void ShowParentalControlEsrbCategories(string userId);

    void ShowParentalControlImportExportSettingsErrorDialog(ResultCode errorCode, bool isImportError);

    void ShowParentalControlInternetUsageRestrictedWarning(DateTime terminateTime);

    void ShowParentalControlPegiCategories(string userId);

    void ShowParentalControlSettingsForUser(ViewModel.Settings.SettingsTabId tabId, string userId);

    void ShowParentalControlUserProfile(string userId);

    void ShowPersonalInformationSettingsPage(string userId);

    void ShowWebsiteCategoriesSettingsForUser(string userId);

    void ShowWebsiteExclusionRuleForUser(string websiteUrl, string userId);

    /// <summary>
    /// Works on the current user rather than on a user id, takes the URL filter ask action, and
    /// returns the request result.
    /// </summary>
    RequestResult ShowWebsitesExclusionsForCurrentUser(UrlFltAskAction askAction);

    void ShowWebsitesExclusionsForUser(string userId);

    void ShowWordsTrackingReportForUser(string userId);
  }
}
