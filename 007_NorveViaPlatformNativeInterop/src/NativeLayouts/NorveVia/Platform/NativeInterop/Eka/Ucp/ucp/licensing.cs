// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.licensing
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AddLicenseByActivationCodeParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AddLicenseByActivationCodeResult
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CommercialLicenseInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CommercialLicenseLimitations
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CommercialLicenseParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CommercialLicenseResult
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DaldarioAvailabilityResult
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FreeLicenseRequestData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FreeLicenseResult
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct GetLicenseByActivationCodeParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct GetLicenseByActivationCodeResult
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IAddLicenseByActivationCodeCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ICommercialLicenseRequestCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IDaldarioAvailabilityRequestCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IFreeLicenseRequestCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IGetLicenseByActivationCodeCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ILicenseInfoForVpnRequestCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ILicensePremiumServicesContactsRequestCallback2
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ITrialLicenseRequestCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IUserLicenseSignedBindingCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicenseInfoForVpnResult
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicenseObjectInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PremiumServicesContact
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PremiumServicesContact2
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PremiumServicesContactsRequestParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PremiumServicesContactsResult
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PremiumServicesContactsResult2
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TrialLicenseInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TrialLicenseParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TrialLicenseResult
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UnifiedApplicationLicenseInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UserLicenseSignedBindingParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UserLicenseSignedBindingResult
    {
    }
}
