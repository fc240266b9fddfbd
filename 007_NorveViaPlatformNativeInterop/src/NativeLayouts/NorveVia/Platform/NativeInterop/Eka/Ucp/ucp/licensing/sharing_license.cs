// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.licensing.sharing_license
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ErrorInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct GetShareLicenseTokenDataParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ICreateSubaccountCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IGetShareLicenseTokenDataCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IIssueShareLicenseTokenCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IShareLicenseWithSubaccountCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IssueShareLicenseTokenParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ShareLicenseTokenDataResponse
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ShareLicenseTokenResponse
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ShareLicenseWithSubaccountParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ShareLicenseWithSubaccountResponse
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SubaccountCreateParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SubaccountCreateResponse
    {
    }
}
