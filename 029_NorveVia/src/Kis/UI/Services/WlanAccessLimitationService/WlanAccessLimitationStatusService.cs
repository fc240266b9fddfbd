/*
 * Tracks why WLAN access is limited and which action to offer the user for turning location
 * services back on. Both values are kept in step with native status events and with feature-flag
 * changes. The constructor subscribes weakly to both sources, then reads the current flag and
 * limitation reason and derives the action type from them. Native reason changes pass through the
 * WlanAccessLimitationState setter, which raises its own event and then recomputes
 * TurnOnActionType; a flag change recomputes only the action type. TurnOnLocationServices
 * dispatches on the current action type to either the Windows settings page or a help topic.
 */
using System;
using NorveVia.Kis.UI.Common.Help;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.FeatureFlags;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.WinRT;
using WlanAccessLimitationReason = NorveVia.Platform.NativeInterop.Eka.Bl.WlanAccessLimitationReason;

namespace NorveVia.Kis.UI.Services.WlanAccessLimitationService
{
    public sealed class WlanAccessLimitationStatusService
    {
        private static readonly ComponentTracer _trace = ComponentTracer.Get("WlanAccessLimitationService");

        /// <summary>
        /// Cached copy of the feature flag; OnFeatureFlagsChanged compares it with the provider so
        /// that only a real change triggers a recompute.
        /// </summary>
        private bool _useHelpArticleToTurnOnLocationServicesFlag;
        private WlanAccessLimitationReason _wlanAccessLimitationReason;
        private TurnOnLocationServicesActionType _turnOnLocationServicesActionType;

        private readonly IWlanAccessLimitationStatus _wlanAccessLimitationStatus;
        private readonly WlanAccessLimitationStatusEventsSubscription _wlanAccessLimitationStatusEventsSubscription;
        private readonly IWinRTLauncher _winRTLauncher;
        private readonly FeatureFlagsProvider _featureFlagsProvider;

        public WlanAccessLimitationStatusService(
            IWlanAccessLimitationStatus wlanAccessLimitationStatus,
            WlanAccessLimitationStatusEventsSubscription wlanAccessLimitationStatusEventsSubscription,
            IWinRTLauncher winRTLauncher,
            FeatureFlagsProvider featureFlagsProvider)
        {
            _wlanAccessLimitationStatus = Guard.EnsureArgumentIsNotNull(wlanAccessLimitationStatus);
            _wlanAccessLimitationStatusEventsSubscription = Guard.EnsureArgumentIsNotNull(wlanAccessLimitationStatusEventsSubscription);
            _winRTLauncher = Guard.EnsureArgumentIsNotNull(winRTLauncher);
            _featureFlagsProvider = Guard.EnsureArgumentIsNotNull(featureFlagsProvider);

            // The handlers are attached before the initial reads, so a change raised after those
            // reads is not lost.
            SetWlanAccessLimitationStateChangedWeakEventHandler(wlanAccessLimitationStatusEventsSubscription);
            SetFeatureFlagsChangedWeakEventHandler(featureFlagsProvider);

            // The order matters: GetTurnOnLocationServicesActionType reads both the flag and the
            // current reason, so both are set first. The backing fields are assigned directly, so
            // no change events fire during construction.
            _useHelpArticleToTurnOnLocationServicesFlag = _featureFlagsProvider.UseHelpArticleToTurnOnLocationServices;
            _wlanAccessLimitationReason = GetLimitationReason();
            _turnOnLocationServicesActionType = GetTurnOnLocationServicesActionType();

            _trace.TraceInformation($"Initial status: {nameof(WlanAccessLimitationState)}={WlanAccessLimitationState}, {nameof(TurnOnActionType)}={TurnOnActionType}");
        }

        public event Action<WlanAccessLimitationReason> WlanAccessLimitationStateChanged;

        public event Action<TurnOnLocationServicesActionType> TurnOnLocationServicesActionTypeChanged;

        public WlanAccessLimitationReason WlanAccessLimitationState
        {
            get => _wlanAccessLimitationReason;
            private set
            {
                // An equal value is ignored, so a repeated native event with the same reason
                // raises nothing and leaves the action type alone.
                if (_wlanAccessLimitationReason != value)
                {
                    _trace.TraceInformation($"{ nameof(WlanAccessLimitationReason) } state changed:{_wlanAccessLimitationReason} -> {value}");

                    _wlanAccessLimitationReason = value;
                    // Subscribers see the new reason before the action type is recomputed. For
                    // example, a change to LocationservicesTurnedOff with the flag false raises
                    // this event, then a second event with OpenWindowsSettings.
                    WlanAccessLimitationStateChanged?.Invoke(_wlanAccessLimitationReason);

                    TurnOnActionType = GetTurnOnLocationServicesActionType();
                }
            }
        }

        public TurnOnLocationServicesActionType TurnOnActionType
        {
            get => _turnOnLocationServicesActionType;
            private set
            {
                // The setter raises its event only when the derived action actually differs. A
                // reason change between two values that both map to None raises nothing here.
                if (_turnOnLocationServicesActionType != value)
                {
                    _trace.TraceInformation($"{nameof(TurnOnLocationServicesActionType)} changed: {_turnOnLocationServicesActionType} -> {value}");

                    _turnOnLocationServicesActionType = value;
                    TurnOnLocationServicesActionTypeChanged?.Invoke(_turnOnLocationServicesActionType);
                }
            }
        }

        /// <summary>
        /// Depends only on the flag, not on the current reason, so it can be true while
        /// TurnOnActionType is None.
        /// </summary>
        public bool OpenWindowsSettingsAvailable => !_useHelpArticleToTurnOnLocationServicesFlag;

        public void TurnOnLocationServices()
        {
            // The cached action type decides the path; for None, or any other value, only a
            // warning is logged.
            switch (TurnOnActionType)
            {
                case TurnOnLocationServicesActionType.OpenWindowsSettings:
                    TurnOnLocationServicesWithWindowsSettings();
                    break;

                case TurnOnLocationServicesActionType.OpenHelpArticle:
                    TurnOnLocationServicesWithHelpLink();
                    break;

                default:
                    _trace.TraceWarning($"No action is need for {TurnOnActionType} type");
                    break;
            }
        }

        public void TurnOnLocationServicesWithWindowsSettings()
        {
            _trace.TraceInformation("Open Windows Location Services settings");
            // The returned task is not awaited, so this method returns before the launch finishes.
            // It can be called directly whatever the current action type.
            _winRTLauncher.LaunchUriAsync(new Uri("ms-settings:privacy-location"));
        }

        public void TurnOnLocationServicesWithHelpLink()
        {
            _trace.TraceInformation("Open help article");
            HelpProvider.ShowHelpTopic(HelpProvider.HelpInfo.GetTopicId(KisHelpIds.LocationServicesTurnedOff));
        }

        private void SetWlanAccessLimitationStateChangedWeakEventHandler(
            WlanAccessLimitationStatusEventsSubscription wlanAccessLimitationStatusEventsSubscription)
        {
            // The lambda given to Wrap removes the wrapper from this same event.
            wlanAccessLimitationStatusEventsSubscription.OnFunctionalityLimitationReasonChangedEvent +=
                WeakEventHandler.Wrap<WlanAccessLimitationStatusEvents.OnFunctionalityLimitationReasonChangedHandler>(
                OnWlanAccessLimitationChanged,
                h => wlanAccessLimitationStatusEventsSubscription.OnFunctionalityLimitationReasonChangedEvent -= h);
        }

        private void SetFeatureFlagsChangedWeakEventHandler(FeatureFlagsProvider featureFlagsProvider)
        {
            featureFlagsProvider.FeatureFlagsChanged +=
                WeakEventHandler.Wrap<Action>(
                    OnFeatureFlagsChanged,
                    h => featureFlagsProvider.FeatureFlagsChanged -= h);
        }

        /// <summary>
        /// Routing through the property setter applies its equality check, logging, event and
        /// action-type recompute.
        /// </summary>
        private void OnWlanAccessLimitationChanged(WlanAccessLimitationReason wlanAccessLimitationReason)
        {
            WlanAccessLimitationState = wlanAccessLimitationReason;
        }

        private void OnFeatureFlagsChanged()
        {
            // The reason is unchanged here, so only the action-type event can fire. For example,
            // the flag going from false to true while location services are off moves
            // OpenWindowsSettings to OpenHelpArticle.
            if (_useHelpArticleToTurnOnLocationServicesFlag != _featureFlagsProvider.UseHelpArticleToTurnOnLocationServices)
            {
                var newValue = _featureFlagsProvider.UseHelpArticleToTurnOnLocationServices;
                _trace.TraceInformation($"{nameof(_featureFlagsProvider.UseHelpArticleToTurnOnLocationServices)} flag is changed: {_useHelpArticleToTurnOnLocationServicesFlag} -> {newValue}");

                _useHelpArticleToTurnOnLocationServicesFlag = newValue;
                TurnOnActionType = GetTurnOnLocationServicesActionType();
            }
        }

        private WlanAccessLimitationReason GetLimitationReason() =>
            _wlanAccessLimitationStatus.GetFunctionalityLimitationReason();

        /// <summary>
        /// Only LocationservicesTurnedOff counts; every other reason is treated as location
        /// services being on.
        /// </summary>
        private bool IsLocationServicesOff() => WlanAccessLimitationState == WlanAccessLimitationReason.LocationservicesTurnedOff;

        private TurnOnLocationServicesActionType GetTurnOnLocationServicesActionType()
        {
            // Any reason other than location services off yields None, whatever the flag says.
            if(!IsLocationServicesOff())
            {
                return TurnOnLocationServicesActionType.None;
            }

            return _useHelpArticleToTurnOnLocationServicesFlag ?
                TurnOnLocationServicesActionType.OpenHelpArticle :
                TurnOnLocationServicesActionType.OpenWindowsSettings;
        }
    }
}
