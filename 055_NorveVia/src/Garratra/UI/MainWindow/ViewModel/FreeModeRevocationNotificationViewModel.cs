/*
 * Drives the notification shown when free mode is revoked. At construction it reads the VPN
 * provider from the accepted statement and compares it with the emergency provider it is given.
 * That one comparison then picks the statistics feature attached to both the window-shown and the
 * click events. The Continue command confirms the revocation through the revocation logic and then
 * calls Handle.
 */
using System.Windows.Input;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services.Statistics.Legacy.UiStatistics;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.Ksde.UI.Services.VpnProviderMode.FreeModeRevocation;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.UI.Common.Mvvm.Legacy;
using NorveVia.UI.Common.Statistic.Legacy.UiEventStatistics.EventModifier;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.Mvvm;
using ProtectionStatisticsNativeInterop = NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel
{
    [UiEventStatistics]
    public sealed class FreeModeRevocationNotificationViewModel : InteractionObject,
        IUiEventModifierForShown,
        IUiEventModifierForClick
    {
        /// <summary>
        /// The statement wrapper and the revocation logic are guarded against null, but the
        /// emergency provider is not. The tracer is created before the guards run.
        /// </summary>
        public FreeModeRevocationNotificationViewModel(VpnProvider emergencyVpnProvider,
            VpnProviderFreeModeRevocationLogic vpnProviderFreeModeRevocationLogic,
            VpnStatementProviderWrapper vpnStatementProviderWrapper)
        {
            _tracer = ComponentTracer.Get(TraceComponents.VpnProviderFreeModeRevocation, this);

            Guard.ArgumentIsNotNull(vpnStatementProviderWrapper, nameof(vpnStatementProviderWrapper));
            Guard.ArgumentIsNotNull(vpnProviderFreeModeRevocationLogic, nameof(vpnProviderFreeModeRevocationLogic));

            // The provider is read once and stored in a readonly field, so every later statistics
            // event reports this captured value.
            _currentVpnProvider = vpnStatementProviderWrapper.VpnProviderFromAcceptedStatement.Value;
            // True whenever the statement's provider differs from the emergency provider. For
            // example, if both are the same value, the flag is false and events are tagged with
            // the default-provider feature.
            _isCurrentVpnProviderDisabled = _currentVpnProvider != emergencyVpnProvider;
            // The command captures the revocation logic in its closure, so the logic lives as long
            // as the command. Confirmation runs before Handle.
            ContinueCommand = new DelegateCommand(() =>
            {
                vpnProviderFreeModeRevocationLogic.ConfirmFreeModeRevocation();
                Handle();
            });

            _tracer.TraceInformation($"Notification is initalized. Current vpn provider from a statement: {_currentVpnProvider}. Is current vpn provider disabled: {_isCurrentVpnProviderDisabled}");
        }

        public ICommand ContinueCommand { get; }

        /// <summary>
        /// The window-shown event and the click event receive identical feature and provider data,
        /// so the two can be matched in statistics.
        /// </summary>
        public void ModifyWindowShownEvent(UiEventBuilder builder)
        {
            builder.SetFeature(GetEventFeature()).SetData(CreateProviderEventData());
        }

        public void ModifyClickEvent(UiEventBuilder builder)
        {
            builder.SetFeature(GetEventFeature()).SetData(CreateProviderEventData());
        }

        /// <summary>
        /// Maps the stored flag to one of two features: Disabled when the providers differ, Default
        /// when they match.
        /// </summary>
        private UiStatisticsFeature GetEventFeature()
        {
            return _isCurrentVpnProviderDisabled
                ? UiStatisticsFeature.FreeModeRevocationDisabledVpnProvider
                : UiStatisticsFeature.FreeModeRevocationDefaultVpnProvider;
        }

        private ProtectionStatisticsNativeInterop.VpnProviderEventData CreateProviderEventData()
        {
            // The provider is sent as its ToString text under ProviderVpn.
            return new ProtectionStatisticsNativeInterop.VpnProviderEventData() { ProviderVpn = _currentVpnProvider.ToString() };
        }

        private readonly VpnProvider _currentVpnProvider;
        private readonly bool _isCurrentVpnProviderDisabled;
        private readonly ComponentTracer _tracer;
    }
}
