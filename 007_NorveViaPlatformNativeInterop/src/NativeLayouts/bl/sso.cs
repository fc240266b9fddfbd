// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace bl.sso
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IUisTokenProviderCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IdentityProviderData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UisIssueResponse
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UisIssueResponseError
    {
    }
}
