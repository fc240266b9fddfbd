/*
 * View model for the alert shown on a DeviceLimitReachedRequest, built the same way as the other
 * license alerts: every constructor argument goes straight to LicenseAlertViewModelBase.
 */
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.LicenseCommands;
using NorveVia.Platform.NativeInterop.Eka.Ksde;

namespace NorveVia.Ksde.UI.Alerts.ViewModel.License
{
    public sealed class DeviceLimitReachedAlertViewModel : LicenseAlertViewModelBase<DeviceLimitReachedRequest>
    {
        public DeviceLimitReachedAlertViewModel(AlertContext alertContext, ILicenseAlertCommandFactory commandFactory, LicenseStateService licenseStateService)
            : base(alertContext, commandFactory, licenseStateService)
        {
        }

        /// <summary>
        /// Only the alert context reaches the factory call; the license state service plays no part
        /// in choosing this command, which is the device-limit-reached one.
        /// </summary>
        protected override LicenseCommand CreateLicenseCommand(AlertContext alertContext, ILicenseAlertCommandFactory commandFactory) =>
            commandFactory.GetDeviceLimitReachedCommand(alertContext);
    }
}
