/*
 * Drives a notification about an application using the webcam, the microphone or both. The
 * constructor reads the access event from the navigation parameters, builds the user commands and
 * starts a 5-second timer. The notification closes when CloseFlag becomes true, either from a
 * command or through CheckUserInteractionAndClose. That automatic path runs when the timer finds
 * the device inactive, or when a DeviceReleased event for the same session arrives after the first
 * tick. Subclasses supply banning and suppression and may override stream termination and timer
 * stopping.
 */
using NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.Service;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Services.Settings.Settings;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Weak;
using System;
using System.Windows.Input;
using System.Windows.Threading;
using AvstreamMonitor = NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor;
using FeatureUsage = NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using WeakEventHandler = NorveVia.UI.Core.Events.WeakEventHandler;

namespace NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.ViewModel;

[UiEventStatistics(StatisticsFeature = UiStatisticsFeature.MediaDeviceReporting)]
public abstract class AudioVideoDeviceUsageViewModel : WidgetViewModel
{
    private const double MinimalIntervalSeconds = 5d;

    private bool _closeFlag;

    /// <summary>
    /// Stays false until the first timer tick, so release events arriving earlier are ignored and
    /// the notification stays up for at least about five seconds.
    /// </summary>
    private bool _minimalIntervalElapsed;

    private readonly AvstreamMonitor.AccessNotifyEvent _data;

    private readonly DispatcherTimer _timer;

    private readonly AudioVideoDeviceUsageService _service;

    public bool IsMayBlockDeviceAccess { get; protected set; } = true;


    public event EventHandler<EventArgs> Closing = Handler<EventArgs>.Empty;

    public AudioVideoDeviceUsageViewModel(AudioVideoDeviceUsageService service, WebcamControlManager manager, ViewNavigator viewNavigator, RegionContextParametersRetriever parametersRetriever, string eventParameter, AudioVideoDevice device)
    {
        _service = Guard.EnsureArgumentIsNotNull(service, null, "service");
        Guard.ArgumentIsNotNull(viewNavigator, null, "viewNavigator");
        Guard.ArgumentIsNotNull(parametersRetriever, null, "parametersRetriever");
        Guard.ArgumentIsNotNull(manager, null, "manager");
        Guard.ArgumentIsNotNull(eventParameter, null, "eventParameter");
        // The cast below relies on this key holding an AudioVideoDeviceNotificationData; any other
        // value type makes the cast throw.
        Guard.Assert(parametersRetriever(null).ContainsKey(eventParameter), $"parametersRetriever().ContainsKey({eventParameter})");

        Device = device;
        manager.IsBulkApply = true;
        AudioVideoDeviceNotificationData notification = (AudioVideoDeviceNotificationData)(parametersRetriever(null)[eventParameter]);
        _data = notification.Data;
        Pid = (int)_data.ProcessId;

        Trace = new PrefixedComponentTracer("ApplicationControl", this);

        SubscribeEvents(service);

        ShowSettings = new DelegateCommand(viewNavigator.ShowWebcamAndMicrophoneControlSettings);
        HideNotification = new DelegateCommand(delegate
        {
            Trace.TraceInformation($"Hide audio/video notifications for {_data.Name} ({_data.ApplicationId})");
            CloseFlag = true;
        });
        BlockDeviceAccess = new DelegateCommand(delegate
        {
            Trace.TraceInformation($"Block audio/video access for {_data.Name} ({_data.ApplicationId})");

            // The stream is terminated only when the ban reports success, but the notification
            // closes either way.
            if (BanApplication(manager, _data.ApplicationId))
            {
                Trace.TraceInformation("Terminate audio/video stream");
                TerminateStream(notification);
            }

            CloseFlag = true;
        });
        // Unlike the other action commands, this one leaves CloseFlag unchanged, so the
        // notification stays open after banning.
        BanAppAccessToMicrophone = new DelegateCommand(delegate
        {
            Trace.TraceInformation($"Ban audio/video access for {_data.Name} ({_data.ApplicationId})");
            BanApplication(manager, _data.ApplicationId);
        });
        DoNotShowNotificationAgain = new DelegateCommand(delegate
        {
            Trace.TraceInformation($"Do not show audio/video notification again for {_data.Name} ({_data.ApplicationId})");
            DoNotShowNotification(manager, _data.ApplicationId);
            CloseFlag = true;
        });
        ShowApplicationRules = new DelegateCommand(delegate
        {
            viewNavigator.TryShowApplicationRulesEdit(_data.ApplicationId);
        });

        // Started last, after the commands and the service subscription exist, with Background
        // priority so ticks yield to normal UI work.
        _timer = WeakDispatcherTimer.CreateAndStart(OnMinimalIntervalElapsed, TimeSpan.FromSeconds(5d), DispatcherPriority.Background);
    }

    public AudioVideoDevice Device { get; }

    public bool CloseFlag
    {
        get => _closeFlag;
        set => SetProperty(ref _closeFlag, value);
    }

    /// <summary>
    /// Set from outside this class; while it is true, every automatic close path leaves the
    /// notification open.
    /// </summary>
    public bool IsUserInteracts { get; set; }

    public int Pid { get; }

    public string ApplicationName => _data.Name;

    public bool NeedShowBanAppAccessToMicrophoneCommand { get; protected set; }

    public bool IsBothDevicesWillBeBanned { get; protected set; }

    public ICommand HideNotification { get; }

    public ICommand BlockDeviceAccess { get; }

    public ICommand BanAppAccessToMicrophone { get; }

    public ICommand ShowSettings { get; }

    public ICommand ShowApplicationRules { get; }

    public ICommand DoNotShowNotificationAgain { get; }

    public override void ModifyWindowShownEvent(UiEventBuilder builder)
    {
        base.ModifyWindowShownEvent(builder);
        // The base call sets the event group first, and then the notification type is added on top
        // of it.
        builder.SetData(CreateProductWindowShownDataWithNotificationTypeData(Device));
    }

    protected abstract bool BanApplication(WebcamControlManager manager, ulong applicationId);

    protected abstract void DoNotShowNotification(WebcamControlManager manager, ulong applicationId);

    protected PrefixedComponentTracer Trace { get; }

    /// <summary>
    /// Audio is terminated before video. Both steps are empty here, so the actual behaviour comes
    /// from subclass overrides.
    /// </summary>
    private void TerminateStream(AudioVideoDeviceNotificationData data)
    {
        TerminateAudioStream(data.Data.UniqueProcessId);
        DisconnectVideoStream(data.Controller);
    }

    protected virtual void TerminateAudioStream(ulong processId)
    {
    }

    protected virtual void DisconnectVideoStream(AvstreamMonitor.IAccessControl accessControl)
    {
    }

    private void OnDeviceReleased(AvstreamMonitor.AccessNotifyEvent args)
    {
        Trace.TraceInformation($"Device was released. Should close now: {_minimalIntervalElapsed}");

        // Releases for other sessions, as decided by the session key comparer, are ignored.
        // Releases arriving before the first tick are also ignored, because the tick handler then
        // checks device activity itself.
        if (AudioVideoDeviceSessionKeyComparer.Instance.Equals(new AudioVideoDeviceSessionKey(args), new AudioVideoDeviceSessionKey(_data)) && _minimalIntervalElapsed)
        {
            // The close is queued onto the UI dispatcher instead of running inside the service's
            // event callback.
            Executers.InUiAsync(CheckUserInteractionAndClose, DispatcherPriority.Normal);
        }
    }

    protected virtual void StopTimer()
    {
        _timer?.Stop();
    }

    private void OnMinimalIntervalElapsed(object sender, EventArgs eventArgs)
    {
        // If the device is still active, nothing closes now; the flag set below lets a later
        // matching release event close the notification.
        if (_service.IsDeviceActive(new AudioVideoDeviceSessionKey(_data)))
        {
            Trace.TraceInformation("Device is still active");
        }
        else
        {
            CheckUserInteractionAndClose();
        }

        _minimalIntervalElapsed = true;
    }

    /// <summary>
    /// Shared close path for the timer, release events and subclasses; it does nothing while the
    /// user is interacting.
    /// </summary>
    protected void CheckUserInteractionAndClose()
    {
        bool isUserInteracts = IsUserInteracts;
        Trace.TraceInformation($"CheckUserInteractionAndClose. IsUserInteracts: {isUserInteracts}");

        if (!isUserInteracts)
        {
            // Timers stop before CloseFlag changes so that no further tick re-enters this method.
            StopTimer();

            CloseFlag = true;

            // Closing starts with an empty handler, so the event is raised only after CloseFlag is
            // already true.
            Closing?.Invoke(this, EventArgs.Empty);
        }
    }

    private void SubscribeEvents(AudioVideoDeviceUsageService service)
    {
        // The handler is wrapped weakly and given an unsubscribe callback, so the service's event
        // does not hold this view model directly.
        service.DeviceReleased += WeakEventHandler.Wrap((AccessNotifyEventHandler)OnDeviceReleased, delegate (AccessNotifyEventHandler eh)
        {
            service.DeviceReleased -= eh;
        });
    }

    private FeatureUsage.ProductWindowShownDataWithNotificationTypeData CreateProductWindowShownDataWithNotificationTypeData(AudioVideoDevice audioVideoDevice)
    {
        FeatureUsage.ProductWindowShownDataWithNotificationTypeData productWindowShownDataWithNotificationTypeData = new FeatureUsage.ProductWindowShownDataWithNotificationTypeData();
        // For example, Microphone becomes "Mic". Any device value without an arm here throws
        // UnexpectedValueException when the shown event is built.
        productWindowShownDataWithNotificationTypeData.NotificationType = audioVideoDevice switch
        {
            AudioVideoDevice.Webcam => "WebCam",
            AudioVideoDevice.Microphone => "Mic",
            AudioVideoDevice.WebcamAndMicrophone => "WebCamandMic",
            _ => throw new UnexpectedValueException(audioVideoDevice, null, "audioVideoDevice"),
        };
        return productWindowShownDataWithNotificationTypeData;
    }
}
