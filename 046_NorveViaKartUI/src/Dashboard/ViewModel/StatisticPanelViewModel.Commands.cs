using NorveVia.Kart.UI.Services.Settings;
using NorveVia.Kart.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.ActivityReport;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.MailController;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kis.UI.Reporting.ViewModel;

namespace NorveVia.Kart.UI.Dashboard.ViewModel;

/// <summary>
/// The panel's constructor and commands: the statistics page, the protection report, the blocked
/// applications list, and sending the reports by email (unavailable while a send runs).
/// </summary>
public sealed partial class StatisticPanelViewModel
{
    private readonly ViewNavigator _viewNavigator;

    public StatisticPanelViewModel(
        IActivityReport activityReport,
        ISettingsManager settingsManager,
        IMailController mailController,
        ProductEnvironment productEnvironment,
        ViewNavigator viewNavigator)
    {
        _activityReport = Guard.EnsureArgumentIsNotNull(activityReport);
        _settingsManager = Guard.EnsureArgumentIsNotNull(settingsManager);
        _mailController = Guard.EnsureArgumentIsNotNull(mailController);
        _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
        KartEdition = Guard.EnsureArgumentIsNotNull(productEnvironment).KartEdition;

        ShowStatistics = new DelegateCommand(_viewNavigator.ShowStatisticsPage);
        ShowProtectionReport = new DelegateCommand(() => _viewNavigator.ShowDetailedReports(EventsPaneType.KartProtection));
        ShowBlockedList = new DelegateCommand(_viewNavigator.ShowBlockedItemsSettings);
        _emailReports = new DelegateCommand(SendEmailReports, () => !_sendingEmailInProgress);
    }
}
