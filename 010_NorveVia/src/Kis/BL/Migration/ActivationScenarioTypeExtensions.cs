/*
 * Adds an extension that reports whether an activation scenario is exactly LicenseTransformed,
 * false otherwise.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl;

namespace NorveVia.Kis.BL.Migration;

public static class ActivationScenarioTypeExtensions
{
    public static bool IsLicenseTransformed(this ActivationScenarioType type) => type == ActivationScenarioType.LicenseTransformed;
}
