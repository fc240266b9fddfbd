/*
 * Lists whether a family license can be shared, numbered 1 to 11. Nothing is 0, so
 * default(FamilyLicenseSharingAvailability) has no name and Enum.IsDefined reports false for it.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense
{
    public enum FamilyLicenseSharingAvailability : uint
    {
        Available = 1,
        MasterNotOwner = 2,
        LicenseNotShareable = 3,
        LicenseBlocked = 4,
        LicenseInGracePeriod = 5,
        LicenseExpired = 6,
        LicensePaused = 7,
        NoFreeSlots = 8,
        MasterNotFound = 9,
        LicenseNotFound = 10,
        UnknownAvailability = 11,
    }
}
