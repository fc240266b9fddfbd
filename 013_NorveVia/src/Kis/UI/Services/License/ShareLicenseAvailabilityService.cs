/*
 * Decides whether license sharing can be offered by combining a detailed license-state provider,
 * which says whether sharing is permitted and whether the license is AB, with an active-license
 * provider that supplies device counts. Every check reads current values at call time and traces
 * them.
 */
using NorveVia.Kis.UI.Services.Ksde;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Services.License;

public sealed class ShareLicenseAvailabilityService : BaseLogic {
    private readonly EkaActiveLicenseStateProvider _detailedLicenseStateProvider;
    private readonly IActiveLicenseStateProvider _activeLicenseStateProvider;

    public ShareLicenseAvailabilityService(EkaActiveLicenseStateProvider detailedLicenseStatesProvider, IActiveLicenseStateProvider activeLicenseStateProvider) {
        _detailedLicenseStateProvider = Guard.EnsureArgumentIsNotNull(detailedLicenseStatesProvider);
        _activeLicenseStateProvider = Guard.EnsureArgumentIsNotNull(activeLicenseStateProvider);
    }

    public bool IsAppropriateByLicenseState() {
        var result = _detailedLicenseStateProvider.CanShareLicense;

        Tracer.TraceInformation($"{nameof(IsAppropriateByLicenseState)} returns {result}");

        return result;
    }


    public bool SlotsAreAvailableIfNonAbLicense() {
        var isAbLicense = _detailedLicenseStateProvider.IsAbLicense;
        var maximumNumberOfDevices = _activeLicenseStateProvider.MaximumNumberOfDevices;

        Tracer.TraceInformation($"{nameof(SlotsAreAvailableIfNonAbLicense)} obtained values: isAbLicense={isAbLicense}, maximumNumberOfDevices={maximumNumberOfDevices}");
        // Any AB license passes; otherwise more than one device slot is needed, so a maximum of 1
        // gives false and 3 gives true.
        return isAbLicense || maximumNumberOfDevices > 1;
    }

    public bool IsAvailable() {
        var isAbLicense = _detailedLicenseStateProvider.IsAbLicense;
        // The current device count is read only for an AB license; for other licenses it is 0 and
        // does not affect the result.
        var currentDevicesCount = isAbLicense ? (int)_activeLicenseStateProvider.CurrentNumberOfDevices : 0;
        var totalDevicesCount = _activeLicenseStateProvider.MaximumNumberOfDevices;

        Tracer.TraceInformation($"{nameof(IsAvailable)} obtained values: isAbLicense={isAbLicense}, currentDevicesCount={currentDevicesCount}, totalDevicesCount={totalDevicesCount}");
        // Sharing must be permitted, and an AB license also needs a free slot: 2 of 3 devices used
        // gives true, 3 of 3 gives false.
        return IsAppropriateByLicenseState() &&
               (!isAbLicense || currentDevicesCount < totalDevicesCount);
    }
}
