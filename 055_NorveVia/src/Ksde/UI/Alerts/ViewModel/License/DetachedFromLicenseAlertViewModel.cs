/*
 * View model for the alert shown on a DeviceDetachedFromLicenseRequest; like its sibling license
 * alerts it holds no fields, forwarding the alert context, command factory and license state
 * service to LicenseAlertViewModelBase.
 */
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.LicenseCommands;
using NorveVia.Platform.NativeInterop.Eka.Ksde;

namespace NorveVia.Ksde.UI.Alerts.ViewModel.License
{
    public sealed class DetachedFromLicenseAlertViewModel : LicenseAlertViewModelBase<DeviceDetachedFromLicenseRequest>
    {
        public DetachedFromLicenseAlertViewModel(AlertContext alertContext, ILicenseAlertCommandFactory commandFactory, LicenseStateService licenseStateService)
            : base(alertContext, commandFactory, licenseStateService)
        {
        }

        /// <summary>
        /// Selects the detached-from-license command, which the factory builds from the alert
        /// context alone, with no extra argument as the blocked-license alert passes.
        /// </summary>
        protected override LicenseCommand CreateLicenseCommand(AlertContext alertContext, ILicenseAlertCommandFactory commandFactory) =>
            commandFactory.GetDetachedFromLicenseCommand(alertContext);
    }
}
