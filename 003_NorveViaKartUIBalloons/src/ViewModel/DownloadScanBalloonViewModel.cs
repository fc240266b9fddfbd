/*
 * Backs the balloon for a download-scan report and exposes the file's name, path, signature and
 * size straight from the report. The don't-show-again state starts as the inverse of the balloon
 * sink setting for this notification. Changing it writes back to settings only for safe-file
 * events. For those events the details command is withheld. Otherwise it opens the quarantine tab
 * of the blocked-items settings.
 */
#nullable enable
using NorveVia.Kart.UI.Settings.Services;
using NorveVia.Kart.UI.Settings.ViewModel.BlockedItems;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.ViewModel;
using System.Windows.Input;

namespace NorveVia.Kart.UI.Balloons.ViewModel;

public sealed class DownloadScanBalloonViewModel : BalloonNotificationViewModel<DownloadScanReport>
{
    /// <summary>
    /// Sink id used both to read the initial don't-show-again state and to write it back.
    /// </summary>
    private const uint BalloonNotificationSink = 2;
    /// <summary>
    /// Compared with the record's raw event id in IsSafeFile.
    /// </summary>
    private const uint SafeFilesDetectedEventId = 3901;

    private readonly INotificationSettingsFacade _notificationSettingsFacade;
    private readonly ICommand _showDetails;

    private bool _dontShowAgain;

    public DownloadScanBalloonViewModel(BalloonNotification notification, INotificationSettingsFacadeFactory notificationSettingsFacadeFactory, SettingsViewLauncher viewLauncher)
        : base(notification)
    {
        Guard.ArgumentIsNotNull(viewLauncher);
        _notificationSettingsFacade = Guard.EnsureArgumentIsNotNull(notificationSettingsFacadeFactory).GetNotificationSettingsFacade(ComponentId);

        _showDetails = new DelegateCommand(() => viewLauncher.ShowBlockedItemsSettingsPage(BlockedItemsSettingsViewModel.SelectedTab.Quarantine));

        // An enabled sink means the box starts unchecked, and a disabled one means it starts
        // checked.
        _dontShowAgain = !_notificationSettingsFacade.IsNotificationSinkEnabled(NotificationId, BalloonNotificationSink);
    }

    public ICommand? ShowDetails => IsSafeFile ? null : _showDetails;

    public string FileName => Data.FileName;
    public string Signature => Data.Signature;
    public string FilePath => Data.FilePath;
    public ulong SizeBytes => Data.SizeBytes;

    public bool DontShowAgain
    {
        get => _dontShowAgain;
        set
        {
            _dontShowAgain = value;
            // For other events the new value stays in this object only and is not written to
            // settings.
            if (IsSafeFile)
            {
                _notificationSettingsFacade.SetNotificationSinkEnabled(NotificationId, BalloonNotificationSink, !_dontShowAgain);
            }
        }
    }

    /// <summary>
    /// EventId is read through the ReportRecord base type and compared with the constant above.
    /// </summary>
    public bool IsSafeFile => ((ReportRecord)Data).EventId == SafeFilesDetectedEventId;
}
