/*
 * Specializes the license alert view model for subscription-paused requests: it passes its three
 * dependencies unchanged to the base constructor and overrides CreateLicenseCommand to supply the
 * paused-license command.
 */
using AlertContext = NorveVia.Ksde.UI.Alerts.AlertContext;
using NorveVia.Ksde.UI.Services.Licensing.LicenseCommands;

namespace NorveVia.Ksde.UI.Alerts.ViewModel.License;

public sealed class SubscriptionPausedAlertViewModel
    : LicenseAlertViewModelBase<NorveVia.Platform.NativeInterop.Eka.Ksde.SubscriptionPausedRequest>
{
    public SubscriptionPausedAlertViewModel(
        AlertContext alertContext,
        ILicenseAlertCommandFactory commandFactory,
        NorveVia.Ksde.UI.Services.Licensing.LicenseStateService licenseStateService)
        : base(alertContext, commandFactory, licenseStateService)
    {
    }

    protected override LicenseCommand CreateLicenseCommand(AlertContext alertContext, ILicenseAlertCommandFactory commandFactory)
    {
        // Forwards the alert context unchanged, together with a fixed alert name string; how that
        // name is used is up to the factory.
        return commandFactory.GetPausedLicenseAlertCommand(alertContext, "SubscriptionPausedAlert");
    }
}
