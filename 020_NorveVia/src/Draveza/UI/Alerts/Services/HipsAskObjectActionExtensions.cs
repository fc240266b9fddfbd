namespace NorveVia.Kis.UI.Alerts.Services
{
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Platform.Services.Alerts;

    public static class HipsAskObjectActionExtensions
    {
        /// <summary>
        /// Severity of a HIPS question about an application's action. The request carries no danger
        /// rating of its own, so every HIPS ask alert is Medium, as device-control asks are for the
        /// other ask-object alerts.
        /// </summary>
        public static AlertSeverity GetAlertSeverity(this HipsAskObjectAction hipsAskObjectAction)
        {
            Guard.ArgumentIsNotNull(hipsAskObjectAction);
            return AlertSeverity.Medium;
        }
    }
}
