// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.facade
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ChildAccountProfile
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct GetAllChildAccountsRequestError
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct GetMaskedDaldarioIdRequest
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct GetMaskedDaldarioIdResponse
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ParentRegistrationData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProfileKeyValue
    {
    }
}
