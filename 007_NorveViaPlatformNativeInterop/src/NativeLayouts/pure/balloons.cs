// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace pure.balloons
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct EncryptionBalloon
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileshredderBalloon
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ZalsalioIntegrationBalloon
    {
    }
}
