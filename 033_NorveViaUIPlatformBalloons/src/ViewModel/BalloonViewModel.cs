/*
 * View model behind a balloon window, exposing commands that open notification settings, disable
 * this notification or disable all notifications, each then setting CloseWindowFlag. Policy locks
 * are read once in the constructor and captured by the commands' can-execute checks. PlaySound
 * plays the notification sound only for critical or warning balloons when sound is enabled in
 * settings.
 */
using System.Windows.Input;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Notifications;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons.Services;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.UI.Platform.Balloons.ViewModel;

public class BalloonViewModel : BaseViewModel
{
    private readonly IBalloonNotificationsSettings _balloonSettings;
    private readonly NotificationSoundService _soundService;

    private bool _closeWindowFlag;

    public BalloonViewModel(BalloonNotification notification,
        IBalloonNotificationsSettings balloonSettings,
        NotificationSoundService soundService,
        BalloonCommands balloonCommands,
        IAutotestEnvironment autotestEnvironment) : base("Balloon")
    {
        notification.ArgumentIsNotNull(nameof(notification));
        balloonCommands.ArgumentIsNotNull(nameof(balloonCommands));
        balloonSettings.ArgumentIsNotNull(nameof(balloonSettings));
        soundService.ArgumentIsNotNull(nameof(soundService));
        autotestEnvironment.ArgumentIsNotNull(nameof(autotestEnvironment));

        _balloonSettings = balloonSettings;
        _soundService = soundService;
        BalloonNotification = notification;
        BalloonCommands = balloonCommands;
        IsAutotestEnvironment = autotestEnvironment.IsAutotestEnvironmentActive;
        // Computed once, so a later policy change does not alter what the commands allow; when
        // this notification is locked, IsLockedAnyByPolicy is not called because of the
        // short-circuit ||.
        var notificationLockedByPolicy = balloonCommands.IsLockedByPolicy(notification.RawNotificationId);
        var anyNotificationLockedByPolicy = notificationLockedByPolicy || balloonCommands.IsLockedAnyByPolicy();

        OpenSettingsCommand = new DelegateCommand(() =>
        {
            balloonCommands.ShowNotificationSettings();
            CloseWindowFlag = true;
        });

        DisableBalloonCommand = new DelegateCommand(() =>
        {
            balloonCommands.Disable(BalloonNotification);
            CloseWindowFlag = true;
        }, () => !notificationLockedByPolicy && CanBeDisabled);

        DisableAllBalloonsCommand = new DelegateCommand(() =>
        {
            balloonCommands.DisableAllNotifications();
            CloseWindowFlag = true;
        }, () => !anyNotificationLockedByPolicy);
    }

    public bool IsAutotestEnvironment { get; }

    /// <summary>
    /// True only when Data is a ReportRecord; a null Data gives false.
    /// </summary>
    public bool CanBeDisabled => BalloonNotification.Data is ReportRecord;

    public BalloonNotification BalloonNotification { get; }

    public BalloonCommands BalloonCommands { get; }

    public bool CloseWindowFlag
    {
        get => _closeWindowFlag;
        set
        {
            _closeWindowFlag = value;
            // Raised on every set, even when the value is unchanged, so each command completion
            // sends a change notification.
            RaisePropertyChanged(nameof(CloseWindowFlag));
        }
    }

    public ICommand OpenSettingsCommand { get; }

    public ICommand DisableBalloonCommand { get; }

    public ICommand DisableAllBalloonsCommand { get; }

    public void PlaySound()
    {
        if (!_balloonSettings.IsSoundEnabled)
        {
            Tracer.TraceInformation("Don't play sound: sound is disabled");
            return;
        }

        // Sound plays only for Critical and Warning; every other severity is just traced.
        if (BalloonNotification.Severity == NotificationSeverity.Critical ||
            BalloonNotification.Severity == NotificationSeverity.Warning)
        {
            Tracer.TraceInformation($"Play sound: severity is {BalloonNotification.Severity}");
            _soundService.PlayNotificationSound();
        }
        else
        {
            Tracer.TraceInformation($"Don't play sound: severity is {BalloonNotification.Severity}");
        }
    }
}
