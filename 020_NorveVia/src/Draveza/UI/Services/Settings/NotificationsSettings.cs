/*
 * Reports whether balloon notification sound is enabled. The value is always false for the server
 * product type; otherwise it is read from the application settings' Notifications section on each
 * access.
 */
using NorveVia.Kis.UI.Contracts.Settings;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Services.Settings
{
    public class NotificationsSettings : IBalloonNotificationsSettings
    {
        private readonly ProductType _productType;
        private readonly ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings> _applicationSettingsController;

        public NotificationsSettings(ProductType productType, IPlatformSettingsManager settingsManager)
        {
            Guard.ArgumentIsNotNull(settingsManager);
            _productType = productType;
            _applicationSettingsController = settingsManager.ApplicationSettings;
        }

        /// <summary>
        /// The product-type check comes first, so server products never fetch settings, and other
        /// products see changes without the object being rebuilt.
        /// </summary>
        public bool IsSoundEnabled => 
            _productType != ProductType.Server &&
            _applicationSettingsController.GetSettings().Notifications.IsSoundEnabled
                .Value;
    }
}
