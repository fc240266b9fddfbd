/*
 * Lists product states Normal, Warning and Critical as 0 to 2, with Normal as the default.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.UcpClient
{
    public enum ProductState : uint
    {
        Normal = 0,
        Warning = 1,
        Critical = 2,
    }
}
