/*
 * View model for the alert shown on a BlockedLicenseRequest; it keeps no state of its own and
 * hands all three constructor arguments unchanged to LicenseAlertViewModelBase, varying only in
 * which license command it asks the factory for.
 */
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.LicenseCommands;
using NorveVia.Platform.NativeInterop.Eka.Ksde;

namespace NorveVia.Ksde.UI.Alerts.ViewModel.License
{
    public sealed class BlockedLicenseAlertViewModel : LicenseAlertViewModelBase<BlockedLicenseRequest>
    {
        public BlockedLicenseAlertViewModel(AlertContext alertContext, ILicenseAlertCommandFactory commandFactory, LicenseStateService licenseStateService)
            : base(alertContext, commandFactory, licenseStateService)
        {
        }

        /// <summary>
        /// No blocked-specific factory method is called here; the expired-license command is
        /// reused, with the literal "BlockedLicenseAlert" passed alongside the alert context.
        /// </summary>
        protected override LicenseCommand CreateLicenseCommand(AlertContext alertContext, ILicenseAlertCommandFactory commandFactory) =>
            commandFactory.GetExpiredLicenseAlertCommand(alertContext, "BlockedLicenseAlert");
    }
}
