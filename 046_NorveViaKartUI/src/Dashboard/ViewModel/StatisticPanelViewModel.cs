/*
 * View model for the dashboard statistics panel. UpdateStatistics pulls a 30-day activity report
 * and publishes the scanned-file and blocked-object counts through SetProperty. SendEmailReports
 * opens the notification settings when email is off; otherwise it sends the reports on a
 * background task. An in-progress flag governs whether the email command can run, and the command
 * is told to re-check around each change of that flag.
 */
using System.Threading.Tasks;
using System.Windows.Input;

using NorveVia.Platform.UI.Shell;
using NorveVia.Kart.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.ActivityReport;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.MailController;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kart.UI.Dashboard.ViewModel;

public sealed partial class StatisticPanelViewModel : BaseViewModel
{
    /// <summary>
    /// Set before the background send starts and cleared in its UI continuation; the email
    /// command's availability is re-queried after both changes.
    /// </summary>
    private bool _sendingEmailInProgress;

    private ulong _scannedFiles;
    private uint _blockedObjects;

    private readonly DelegateCommand _emailReports;
    private readonly IActivityReport _activityReport;
    private readonly ISettingsManager _settingsManager;
    private readonly IMailController _mailController;

    public ICommand ShowStatistics { get; }
    public ICommand ShowProtectionReport { get; }
    public ICommand EmailReports => _emailReports;
    public ICommand ShowBlockedList { get; }

    public ProductEdition KartEdition { get; }

    public ulong ScannedFilesCount
    {
        get => _scannedFiles;
        private set => SetProperty(ref _scannedFiles, value);
    }

    public uint BlockedObjectsCount
    {
        get => _blockedObjects;
        private set => SetProperty(ref _blockedObjects, value);
    }

    public void UpdateStatistics()
    {
        const int ActivityLogDaysCount = 30;

        Tracer.TraceInformation($"Try update statistics for {ActivityLogDaysCount} days");
        var result = _activityReport.GetReport(ActivityLogDaysCount, out var report);
        // On failure, the previous counts are kept.
        if (result != ResultCode.sOk)
        {
            Tracer.TraceMethodWarning($"Can't get {ActivityLogDaysCount} days activity report, error: {result}");
            return;
        }

        Tracer.TraceDebug($"Scanned files: {report.ScannedFiles}; Local threats: {report.LocalThreats};" +
            $" Remote threats: {report.RemoteThreats}; Blocked apps: {report.BlockedApps}");

        ScannedFilesCount = report.ScannedFiles;
        // Blocked objects combine blocked network sessions and blocked apps; for example, 3
        // sessions and 2 apps give 5.
        BlockedObjectsCount = report.BlockedNetworkSessions + report.BlockedApps;
    }

    private void SendEmailReports()
    {
        // Any value other than true counts as disabled and sends the user to the notification
        // settings instead.
        if (_settingsManager.NotificationsSettings.GetSettings().Email.Enabled.Value != true)
        {
            Tracer.TraceInformation("Sending email is not enabled. Go to notification settings.");

            _viewNavigator.ShowNotificationsSettings();
            return;
        }

        _sendingEmailInProgress = true;
        _emailReports.RaiseCanExecuteChanged();
        // The send runs off the UI thread, and its result is only traced, not shown to the user.
        Task.Run(() =>
        {
            var res = _mailController.SendReportsManually();
            Tracer.TraceInformation($"Email sent manually. Execution result: {res}");
        })
        .ContinueOnUi(() =>
        {
            _sendingEmailInProgress = false;
            _emailReports.RaiseCanExecuteChanged();
        });
    }
}
