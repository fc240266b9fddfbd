/*
 * Treats a Wi-Fi protection controller as enabled only when its ProtectionState is exactly
 * Enabled.
 */
namespace NorveVia.Platform.UI.Shell.Services.ProductFeatures.Details
{
    public static class WiFiProtectionStateControllerExtensions
    {
        public static bool IsEnabled(this IWiFiProtectionStateController wiFiProtectionStateController)
        {
            return wiFiProtectionStateController.ProtectionState == WiFiProtectionState.Enabled;
        }
    }
}
