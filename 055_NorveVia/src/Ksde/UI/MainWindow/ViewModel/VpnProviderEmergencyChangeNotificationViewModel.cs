/*
 * Notification shown after an emergency VPN provider change. In the constructor, it reads the VPN
 * provider of the old licence from the logic's last switch info and requires that value to be
 * present. ContinueCommand handles the interaction and then tells the logic that the notification
 * was closed. The shown event and the click statistics events both carry that provider's name.
 */
using NorveVia.Ksde.UI.Services.VpnProviderMode.EmergencyChange;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel
{
    [UiEventStatistics(StatisticsFeature = UiStatisticsFeature.VPNProviderEmergencyChange)]
    public sealed class VpnProviderEmergencyChangeNotificationViewModel
        : InteractionObject
        , IUiEventModifierForShown
        , IUiEventModifierForClick
    {
        /// <summary>
        /// This holds the provider taken from OldProviderLicense in the last switch info. It is
        /// fixed for the lifetime of the notification.
        /// </summary>
        private readonly VpnProvider _currentVpnProvider;

        public VpnProviderEmergencyChangeNotificationViewModel(
            VpnProviderEmergencyChangeLogic vpnProviderEmergencyChangeLogic)
        {
            vpnProviderEmergencyChangeLogic.ArgumentIsNotNull();

            // Each step is optional. A missing switch info, missing licence object info or missing
            // provider all give null.
            var oldLicenseVpnProvider = vpnProviderEmergencyChangeLogic
                .LastSwitchInfo
                .Chain(x => x.OldProviderLicense.LicenseObjectInfo)
                .LiftToNullable(x => x.VpnProvider);

            // A null result is rejected here, so the notification cannot be built without a
            // licence that names a provider.
            _currentVpnProvider = oldLicenseVpnProvider.EnsureIsNotNull("There is must be a license with a vpn provider.");

            ContinueCommand = new DelegateCommand(
                () =>
                {
                    // Handle runs before the logic is told the notification was closed.
                    Handle();
                    vpnProviderEmergencyChangeLogic.OnEmergencyNotificationClosed();
                });
        }

        /// <summary>
        /// Команда на обработку нажатия кнопки "Продолжить"
        /// </summary>
        public System.Windows.Input.ICommand ContinueCommand { get; }

        /// <inheritdoc />
        public void ModifyWindowShownEvent(UiEventBuilder builder)
        {
            // The shown event and the click event use the same data, built fresh on each call from
            // the stored provider.
            builder.SetData(CreateProviderEventData());
        }

        /// <inheritdoc />
        public void ModifyClickEvent(UiEventBuilder builder)
        {
            builder.SetData(CreateProviderEventData());
        }

        private VpnProviderEventData CreateProviderEventData()
        {
            return new VpnProviderEventData
            {
                ProviderVpn = _currentVpnProvider.ToString(),
            };
        }
    }
}
