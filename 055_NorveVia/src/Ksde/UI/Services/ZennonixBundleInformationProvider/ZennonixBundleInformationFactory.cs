/*
 * Chooses which bundle information model fits a licence and builds it through injected delegates,
 * so each model's own dependencies are supplied by whoever created the delegates.
 */
using System;
using NorveVia.Ksde.UI.Services.ZennonixBundleInformationProvider.Models;
using NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Services.ZennonixBundleInformationProvider;

public sealed class ZennonixBundleInformationFactory
{
    private readonly Func<BaseLicenseType, bool, LicenseZennonixBundleInformation> _licenseZennonixBundleInformation;
    private readonly Func<NearbyInstalledZennonixBundleInformation> _nearbyInstalledZennonixBundleInformation;
    private readonly Func<NotFoundZennonixBundleInformation> _notFoundZennonixBundleInformation;

    public ZennonixBundleInformationFactory(
        Func<BaseLicenseType, bool, LicenseZennonixBundleInformation> licenseZennonixBundleInformation,
        Func<NearbyInstalledZennonixBundleInformation> nearbyInstalledZennonixBundleInformation,
        Func<NotFoundZennonixBundleInformation> notFoundZennonixBundleInformation)
    {
        _licenseZennonixBundleInformation =
            licenseZennonixBundleInformation.EnsureArgumentIsNotNull();
        _nearbyInstalledZennonixBundleInformation =
            nearbyInstalledZennonixBundleInformation.EnsureArgumentIsNotNull();
        _notFoundZennonixBundleInformation =
            notFoundZennonixBundleInformation.EnsureArgumentIsNotNull();
    }

    /// <summary>
    /// The arms are tried in order. A licence whose own IsZennonixBundled is true always gets
    /// licence information, whatever the parameter says. NoLicenseType with isZennonixBundled true
    /// gives NearbyInstalled. Every other case gives NotFound. For example, a non-bundled paid
    /// licence with isZennonixBundled true falls to NotFound.
    /// </summary>
    public BaseZennonixBundleInformation Create(BaseLicenseType license, bool isAnonymousLicense, bool isZennonixBundled) =>
        license switch
        {
            _ when license.IsZennonixBundled => _licenseZennonixBundleInformation(license, isAnonymousLicense),
            NoLicenseType when isZennonixBundled => _nearbyInstalledZennonixBundleInformation(),
            _ => _notFoundZennonixBundleInformation()
        };
}
