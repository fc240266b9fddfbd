using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Licensing;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Licensing.Extensions;

public static class LicensingWithAuthenticationRequestExtensions
{
    /// <summary>
    /// Revokes the licence in the given cell of the primary instance, or of the secondary instance
    /// in slotId; the primary one needs no slot.
    /// </summary>
    public static ResultCode RevokeLicense(this ILicensingWithAuthenticationRequest licensing, LicenseCell licenseCell, bool isPrimary, string slotId)
    {
        Guard.ArgumentIsNotNull(licensing, nameof(licensing));
        return isPrimary
            ? licensing.RevokePrimaryLicense(licenseCell)
            : licensing.RevokeSecondaryLicense(slotId, licenseCell);
    }
}
