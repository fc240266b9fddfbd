/*
 * Calls that show licensing notifications: one takes the license-parameter change event, and each
 * of the other five takes no arguments and names one activation or reserved-license outcome.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl;

namespace NorveVia.Kis.UI.Licensing.Services;

public interface ILicenseNotificationsViewLauncher
{
    void ShowLicenseParametersChangedNotification(LicenseParametersChangedEvent eventType);

    void ShowLicenseActivatedFromInfraNotification();

    void ShowReservedLicenseActivationSuccessNotification();

    void ShowReservedLicenseNotActivatedNotification();

    void ShowReservedLicenseActivationFailureNotification();

    void ShowReservedLicenseCannotBeAutoActivatedNotification();
}
