/*
 * Drives a webcam or microphone usage notice that closes itself when the device session ends or
 * when the user picks an action. The constructor reads the notice data from the region context,
 * builds the commands and starts a minimal-display timer; a device release closes the notice only
 * after that timer has fired. Every command goes through DoActionAndCloseNotification, which stops
 * both timers, sets CloseFlag and raises Closing. Blocking access may instead switch State to
 * Close after a delay and start a second timer, so the close-application widget is shown before
 * the notice goes away. Subclasses supply the device kind and the ban and hide rules.
 */
using System;
using System.Threading.Tasks;
using NorveVia.Kis.BL.Contracts.License.Validation.Validators.DisabledFeature;
using NorveVia.Kis.Resources.Generated;
using NorveVia.Kis.UI.Log;
using NorveVia.Kis.UI.Model.Feature;
using NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.Service;
using NorveVia.Kis.UI.Services.License.Validation.Validators.DisabledFeature;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.Settings.Resources.Generated;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Settings.Settings;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.NoLoggers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Threading.Timers;
using System.Windows.Input;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using NorveVia.UI.Framework.Exceptions;
using System.Threading;
using ITimer = NorveVia.UI.Framework.Threading.Timers.ITimer;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common.Navigation;

namespace NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.ViewModel
{
    [UiEventStatistics(StatisticsFeature = UiStatisticsFeature.PrivacyProtected)]
    public abstract class MultimediaNotificationViewModel : BaseViewModel, IUiEventModifierForShown, IUiEventModifierForClick, IViewModelTechnicalIdModifier
    {
        /// <summary>
        /// Set on the first tick of _timer. Until then OnDeviceReleased ignores releases, so the
        /// notice stays visible for at least the minimal display interval.
        /// </summary>
        private bool _minimalIntervalElapsed;
        private MultimediaNotificationState _state;
        private bool _closeFlag;

        private readonly WebcamControlManager _manager;
        private readonly ITimesProvider _timesProvider;
        private readonly ITimer _timer;
        private readonly ITimer _closeNotificationTimer;
        private readonly AudioVideoDeviceUsageService _service;
        private readonly AccessNotifyEvent _data;
        private readonly KisUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;


        public abstract AudioVideoDevice Device { get; }

        /// <summary>
        /// Returns whether the ban took effect; when it returns false, DoBlockDeviceAccess closes
        /// the notice at once.
        /// </summary>
        protected abstract bool BanApplication(WebcamControlManager manager, ulong applicationId);
        protected abstract void DoNotShowNotification(WebcamControlManager manager, ulong applicationId);

        public MultimediaNotificationState State
        {
            get => _state;
            set => SetProperty(ref _state, value);
        }

        public int Pid => (int)_data.ProcessId;

        public ProductType ProductType { get; }

        public string ApplicationName => _data.Name;

        public UInt64 ApplicationId => _data.ApplicationId;

        public virtual bool IsMayTerminateDeviceAccess { get; }

        public virtual bool IsNeedShowCloseWidget { get; }

        /// <summary>
        /// Read by CheckUserInteractionAndClose: while this is true, timed and release-driven
        /// closing is skipped.
        /// </summary>
        public bool IsUserInteracts { get; set; }

        public bool CloseFlag
        {
            get => _closeFlag;
            private set
            {
                // The assert accepts only true, so the flag can never be cleared once set.
                // Unsubscribing here keeps later releases of the device from starting another
                // close.
                Guard.Assert(value, "The CloseFlag can be set only once.");
                SetProperty(ref _closeFlag, value);
                _service.DeviceReleased -= OnDeviceReleased;
            }
        }

        public ICommand BlockDeviceAccess { get; }
        public ICommand AllowDeviceAccess { get; }
        public ICommand ShowSettings { get; }
        public ICommand ShowApplicationRules { get; }

        public ICommand TerminateApplication { get; }

        public ICommand HideNotification { get; }

        public event EventHandler<EventArgs> Closing;

        /// <summary>
        /// The event parameter names the entry of the region context that holds the
        /// AudioVideoDeviceNotificationData of this notice. The usage timer starts at once: its
        /// first tick marks the minimal display interval as elapsed.
        /// </summary>
        protected MultimediaNotificationViewModel(
            AudioVideoDeviceUsageService service,
            WebcamControlManager manager,
            IViewNavigator viewNavigator,
            ITimesProvider timesProvider,
            IMicControlProcessTerminator processTerminator,
            RegionContextParametersRetriever parametersRetriever,
            string eventParameter,
            KisUiEventFactory uiEventFactory,
            IUiEventSender uiEventSender,
            ProductType productType)
        {
            _service = Guard.EnsureArgumentIsNotNull(service, nameof(service));
            _manager = Guard.EnsureArgumentIsNotNull(manager, nameof(manager));
            _timesProvider = Guard.EnsureArgumentIsNotNull(timesProvider, nameof(timesProvider));
            _uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory, nameof(uiEventFactory));
            _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender, nameof(uiEventSender));
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            Guard.ArgumentIsNotNull(processTerminator, nameof(processTerminator));
            Guard.ArgumentIsNotNull(parametersRetriever, nameof(parametersRetriever));
            Guard.ArgumentIsNotNull(eventParameter, nameof(eventParameter));

            ProductType = productType;
            _manager.IsBulkApply = true;
            // The context entry must hold an AudioVideoDeviceNotificationData, otherwise this cast
            // throws.
            var notification = (AudioVideoDeviceNotificationData)parametersRetriever(null)[eventParameter];
            _data = notification.Data;

            // Only blocking takes its own path, because it may keep the notice open to show the
            // close widget; every other command runs its action, if any, and then closes.
            BlockDeviceAccess = new DelegateCommand(() => DoBlockDeviceAccess(notification));
            AllowDeviceAccess = new DelegateCommand(() => DoActionAndCloseNotification());
            ShowSettings = new DelegateCommand(() => DoActionAndCloseNotification(viewNavigator.ShowApplicationControlSettings));
            ShowApplicationRules = new DelegateCommand(() => DoActionAndCloseNotification(() => viewNavigator.TryShowApplicationRulesEdit(ApplicationId)));
            TerminateApplication = new DelegateCommand(() => DoActionAndCloseNotification(() => processTerminator.TerminateProcess(_data.UniqueProcessId)));
            HideNotification = new DelegateCommand(() => DoActionAndCloseNotification(() => DoNotShowNotification(_manager, ApplicationId)));

            // _timer ends the minimal display interval, while _closeNotificationTimer closes the
            // notice after the close widget's display interval once State is Close.
            _timer = TimerFactory.CreateOnUi(OnMinimalIntervalElapsed, timesProvider.GetTimeSpan(TimeId.WebcamAccessWidgetMinimalDisplayInterval));
            _closeNotificationTimer = TimerFactory.CreateOnUi(CheckUserInteractionAndClose, timesProvider.GetTimeSpan(TimeId.CloseApplicationWidgetDisplayInterval));
            // This handler is attached before the timer starts and is removed by the CloseFlag
            // setter.
            _service.DeviceReleased += OnDeviceReleased;
            _timer.Start();
        }


        public void ModifyClickEvent(UiEventBuilder builder)
            => builder.SetGroup(EventGroup.WebcamMicNotificationInteractionGroup);

        public void ModifyWindowShownEvent(UiEventBuilder builder)
        {
            builder.SetGroup(EventGroup.WebcamMicNotificationInteractionGroup);
            builder.SetData(new ProductWindowShownDataWithNotificationTypeData
            {
                NotificationType = Device switch
                {
                    AudioVideoDevice.Webcam => "WebCam",
                    AudioVideoDevice.Microphone => "Mic",
                    AudioVideoDevice.WebcamAndMicrophone => "WebCamandMic",
                    _ => throw new UnexpectedValueException(Device)
                }
            });
        }

        public void ModifyViewModelTechnicalId(TechnicalIdBuilder builder)
        {
            builder.AppendViewModel(this);
            // Appending State gives the same view model a distinct technical id in each state, for
            // example before and after it switches to Close.
            builder.AppendEnum(State);
        }

        /// <summary>
        /// Empty by default, so blocking disconnects no stream unless a subclass overrides this and
        /// also sets IsMayTerminateDeviceAccess.
        /// </summary>
        protected virtual void DisconnectVideoStream(IAccessControl accessControl)
        {
        }

        /// <summary>
        /// Stops both timers so that neither can start another close after the notice has closed.
        /// </summary>
        protected virtual void StopTimer()
        {
            _timer.Stop();
            _closeNotificationTimer.Stop();
        }

        protected void CheckUserInteractionAndClose()
        {
            // Read once, so the traced value and the decision use the same value.
            var isUserInteracts = IsUserInteracts;

            Tracer.TraceInformation($"CheckUserInteractionAndClose. IsUserInteracts: {isUserInteracts}");

            // If the user is interacting, the notice stays open and this method schedules no
            // retry.
            if (!isUserInteracts)
                DoActionAndCloseNotification();
        }

        private void OnDeviceReleased(AccessNotifyEvent args)
        {
            Tracer.TraceInformation($"Device was released. Should close now: {_minimalIntervalElapsed}");

            // The release must match this notice's session under
            // AudioVideoDeviceSessionKeyComparer, so releases from other sessions are ignored.
            // Before the minimal interval ends, releases are dropped and OnMinimalIntervalElapsed
            // checks the device state instead.
            if (_minimalIntervalElapsed && AudioVideoDeviceSessionKeyComparer.Instance.Equals(new AudioVideoDeviceSessionKey(args), new AudioVideoDeviceSessionKey(_data)))
                this.InUiAsync(CheckUserInteractionAndClose);
        }

        private void OnMinimalIntervalElapsed()
        {
            _minimalIntervalElapsed = true;
            // If the device is still in use, closing is left to OnDeviceReleased, which now passes
            // its _minimalIntervalElapsed check.
            if (_service.IsDeviceActive(new AudioVideoDeviceSessionKey(_data)))
            {
                Tracer.TraceInformation("Device is still active");
                return;
            }

            CheckUserInteractionAndClose();
        }

        private void DoBlockDeviceAccess(AudioVideoDeviceNotificationData notification)
        {
            Tracer.TraceInformation($"Block audio/video access for {ApplicationName} ({ApplicationId})");
            // A failed ban still closes the notice, through the outer else branch.
            if (BanApplication(_manager, ApplicationId))
            {
                if (IsMayTerminateDeviceAccess)
                {
                    Tracer.TraceInformation("Terminate video stream");
                    DisconnectVideoStream(notification.Controller);
                }

                if (IsNeedShowCloseWidget)
                {
                    Tracer.TraceInformation("Show close application widget");
                    // After IntervalBeforeCloseApplicationWidget has passed, the continuation
                    // stops the minimal-interval timer so it cannot close the notice early, starts
                    // the close timer and switches State to Close. The shown event is then sent
                    // through Executers.InUiSync, with State appended to its technical id.
                    Task
                        .Delay(_timesProvider.GetTimeSpan(TimeId.IntervalBeforeCloseApplicationWidget))
                        .ContinueWith(
                            _ =>
                            {
                                _timer.Stop();
                                _closeNotificationTimer.Start(true);
                                State = MultimediaNotificationState.Close;

                                Executers.InUiSync(
                                    () =>
                                    {
                                        _uiEventSender.Send(_uiEventFactory.CreateWindowShownEvent(
                                            this,
                                            groupType: EventGroup.Notifications,
                                            feature: UiStatisticsFeature.PrivacyProtected,
                                            configureTechIdBuilder: builder => builder.AppendEnum(State)));
                                    }
                                );
                            }
                        );
                }
                else
                {
                    // Without the close widget, a successful ban closes the notice at once.
                    DoActionAndCloseNotification();
                }
            }
            else
            {
                DoActionAndCloseNotification();
            }
        }

        private void DoActionAndCloseNotification(Action action = null)
        {
            // The action runs first; if it throws, the timers keep running, CloseFlag stays unset
            // and Closing is not raised.
            action?.Invoke();
            StopTimer();
            CloseFlag = true;
            // Closing is raised last, after CloseFlag is set, so handlers see the final flag
            // value.
            Closing(this, EventArgs.Empty);
        }
    }
}
