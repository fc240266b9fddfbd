// Layout structs of the interop's own native side that 054 Eka/Ucp/StructParams.cs casts to and the
// other file of this namespace lacks. The wrappers read them by offset (NextRetryParams: a 32-bit
// timeout at 0, a time at 8; AccountCreationParameters: four texts, flags at 128, locale at 132;
// Captcha: a byte list at 0, a 32-bit field at 16), so they name no fields.
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.ucp
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NextRetryParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AccountCreationParameters
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Captcha
    {
    }
}
