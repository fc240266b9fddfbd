using System;
using System.Windows;
using NorveVia.Kis.UI.ParentalControl.View;
using NorveVia.Kis.UI.ParentalControl.View.Settings;
using NorveVia.Kis.UI.ParentalControl.View.Settings.Applications;
using NorveVia.Kis.UI.ParentalControl.View.Settings.Internet;
using NorveVia.Kis.UI.ParentalControl.View.Settings.WordsTracking;
using NorveVia.Kis.UI.ParentalControl.View.Warnings;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Warnings;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kis.UI.ParentalControl.Service
{
    /// <summary>
    /// Opens the parental control pages in the main window and its warnings and dialogs as windows.
    /// The pages read the user they show through IUserIdRetriever. Views this edition lacks (the
    /// usage reports, the age-rating category pages), the exclusion rule for a given website (no view
    /// model takes the address) and the restriction editor throw NotSupportedException.
    /// </summary>
    public sealed class ParentalControlViewLauncher : ViewLauncherBase, IParentalControlViewLauncher
    {
        public ParentalControlViewLauncher(Lazy<WindowLauncher> windowLauncher, Lazy<NavigationInMainWindow> navigationInMainWindow, IUnityContainer container)
            : base(windowLauncher, navigationInMainWindow, container)
        {
        }

        public void ShowBlockedWebsitesAndDownloads(string userId) => throw new NotSupportedException();

        public void ShowBlockedWebsitesAndDownloads(string userId, UserControls.RangeSelectorControl.TimeRange timeRange) => throw new NotSupportedException();

        public void ShowInternetUsageStatisticsForUser(string userId) => throw new NotSupportedException();

        public void ShowParentalControl() => ShowInMainWindow<Accounts>();

        public void ShowParentalControlAccountMainScreen(string userId) => ShowInMainWindow<AccountMainPage>();

        public void ShowParentalControlApplicationAddingErrorDialog() =>
            WindowLauncher.ShowDialog<ApplicationAddingErrorDialog, ApplicationAddingErrorViewModel>(() => new ApplicationAddingErrorViewModel());

        public void ShowParentalControlApplicationClosedWarning(ulong appId, DateTime terminateTime) =>
            WindowLauncher.ShowWindow<ApplicationClosedWarning, ApplicationUsageWarningViewModel>(
                () => CreateApplicationWarning(appId, terminateTime), uniqueWindowInfo: appId.ToString());

        public void ShowParentalControlApplications(string userId) => ShowInMainWindow<ApplicationsUsagePage>();

        /// <summary>
        /// A called-off close hides the warning shown for that application.
        /// </summary>
        public void ShowParentalControlApplicationSafelyClosingWarning(ulong appId, DateTime terminateTime, bool warningCancelled)
        {
            if (warningCancelled)
            {
                CloseWindow<ApplicationSafelyClosingWarning>(appId.ToString());
                return;
            }

            WindowLauncher.ShowWindow<ApplicationSafelyClosingWarning, ApplicationUsageWarningViewModel>(
                () => CreateApplicationWarning(appId, terminateTime), uniqueWindowInfo: appId.ToString());
        }

        public void ShowParentalControlApplicationUsageReportPage(string userId) => throw new NotSupportedException();

        public void ShowParentalControlApplicationUsageRestrictedWarning(ulong appId, DateTime terminateTime) =>
            WindowLauncher.ShowWindow<ApplicationUsageRestrictedWarning, ApplicationUsageWarningViewModel>(
                () => CreateApplicationWarning(appId, terminateTime), uniqueWindowInfo: appId.ToString());

        /// <summary>
        /// The restriction editor's view model (ApplicationRestrictionViewModel) is not built: it edits
        /// another generation's schedule types.
        /// </summary>
        public void ShowParentalControlApplicationUsageRestrictionDialog(ApplicationItem application, string userId) => throw new NotSupportedException();

        public void ShowParentalControlComputerUsageReportPage(string userId) => throw new NotSupportedException();

        /// <summary>
        /// A called-off restriction hides the warning.
        /// </summary>
        public void ShowParentalControlComputerUsageRestrictedWarning(DateTime terminateTime, bool warningCancelled)
        {
            if (warningCancelled)
            {
                CloseWindow<ComputerUsageRestrictedWarning>(null);
                return;
            }

            WindowLauncher.ShowWindow<ComputerUsageRestrictedWarning, ComputerUsageRestrictedWarningViewModel>(
                () => Container.Resolve<ComputerUsageRestrictedWarningViewModel>(new ParameterOverride(nameof(terminateTime), terminateTime)));
        }

        public void ShowParentalControlEsrbCategories(string userId) => throw new NotSupportedException();

        public void ShowParentalControlImportExportSettingsErrorDialog(ResultCode errorCode, bool isImportError) =>
            WindowLauncher.ShowDialog<ImportExportSettingsErrorDialog, ImportExportSettingsErrorViewModel>(() =>
            {
                var viewModel = new ImportExportSettingsErrorViewModel();
                viewModel.Update(errorCode, isImportError);
                return viewModel;
            });

        public void ShowParentalControlInternetUsageRestrictedWarning(DateTime terminateTime) =>
            WindowLauncher.ShowWindow<InternetUsageRestrictedWarning, ParentalControlWarningViewModel>(
                () => Container.Resolve<ParentalControlWarningViewModel>(new ParameterOverride(nameof(terminateTime), terminateTime)));

        public void ShowParentalControlPegiCategories(string userId) => throw new NotSupportedException();

        public void ShowParentalControlSettingsForUser(ViewModel.Settings.SettingsTabId tabId, string userId) => ShowInMainWindow<SettingsPage>();

        public void ShowParentalControlUserProfile(string userId) => ShowInMainWindow<UserProfilePage>();

        public void ShowPersonalInformationSettingsPage(string userId) => WindowLauncher.ShowWindow<PersonalDataWindow>();

        public void ShowWebsiteCategoriesSettingsForUser(string userId) => ShowInMainWindow<WebsitesCategoriesPage>();

        public void ShowWebsiteExclusionRuleForUser(string websiteUrl, string userId) => throw new NotSupportedException();

        /// <summary>
        /// The exclusions open as a dialog for the current user: Decided when it is confirmed,
        /// else Cancelled.
        /// </summary>
        public RequestResult ShowWebsitesExclusionsForCurrentUser(UrlFltAskAction askAction) =>
            WindowLauncher.ShowDialog<WebsitesExclusionsPage>() ? RequestResult.Decided : RequestResult.Cancelled;

        public void ShowWebsitesExclusionsForUser(string userId) => WindowLauncher.ShowWindow<WebsitesExclusionsPage>();

        public void ShowWordsTrackingReportForUser(string userId) => throw new NotSupportedException();

        private ApplicationUsageWarningViewModel CreateApplicationWarning(ulong appId, DateTime terminateTime) =>
            Container.Resolve<ApplicationUsageWarningViewModel>(
                new ParameterOverride(nameof(appId), appId),
                new ParameterOverride(nameof(terminateTime), terminateTime));

        private void CloseWindow<TView>(string uniqueWindowInfo) where TView : FrameworkElement
        {
            var window = WindowLauncher.TryGetVisibleWindow<TView>(uniqueWindowInfo);
            if (window.HasValue)
            {
                window.Value.Close();
            }
        }
    }
}
