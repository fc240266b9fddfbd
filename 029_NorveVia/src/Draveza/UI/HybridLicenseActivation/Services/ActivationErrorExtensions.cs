/*
 * Reports an activation error as a service provider error only when it is one of the five
 * portal-license errors or NonKLModuleError; every other error gives false.
 */
using NorveVia.Platform.NativeInterop.Enums.Activation;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Services;

public static class ActivationErrorExtensions
{
    public static bool IsServiceProviderError(this ActivationError error) =>
        error is ActivationError.PortalLicenseUnableToReceiveReservation or ActivationError.PortalLicenseProductCodeExpired or
            ActivationError.PortalLicenseWhileActiveCodeExclusive or ActivationError.PortalLicenseServerError or
            ActivationError.PortalLicenseNotActivatedSatellite or ActivationError.NonKLModuleError;
}
