// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace ucp.licensing.deanonymize_user
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IRequestCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IRequester
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RequestData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RequestData2
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RequestError
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RequestResult
    {
    }
}
