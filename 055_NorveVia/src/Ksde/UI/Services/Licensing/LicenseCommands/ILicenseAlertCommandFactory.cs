/*
 * Builds the LicenseCommand for each kind of license alert from an AlertContext; the expiration,
 * expired and paused variants also take an actItem string that the others do without.
 */
using NorveVia.Ksde.UI.Alerts;
using NorveVia.Ksde.UI.Alerts.ViewModel;

namespace NorveVia.Ksde.UI.Services.Licensing.LicenseCommands
{
    public interface ILicenseAlertCommandFactory
    {
        LicenseCommand GetActiveLicenseAlertCommand(AlertContext alertContext);
        LicenseCommand GetExpirationLicenseAlertCommand(AlertContext alertContext, string actItem);
        LicenseCommand GetExpiredLicenseAlertCommand(AlertContext alertContext, string actItem);
        LicenseCommand GetPausedLicenseAlertCommand(AlertContext alertContext, string actItem);

        /// <summary>
        /// The device-limit and detached-from-license commands need only the alert context.
        /// </summary>
        LicenseCommand GetDeviceLimitReachedCommand(AlertContext alertContext);

        LicenseCommand GetDetachedFromLicenseCommand(AlertContext alertContext);
    }
}
