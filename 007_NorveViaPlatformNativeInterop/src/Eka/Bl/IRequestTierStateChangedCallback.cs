/*
 * Callback that native code invokes when a tier request changes state; it receives the new
 * RequestTierState and the request's IRequestTierHandler, returning a one-byte bool.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0x319b5232)]
    public interface IRequestTierStateChangedCallback : IUnknownInterface
    {
        [return: MarshalAs(UnmanagedType.U1)] bool OnStateChanged(RequestTierState state, IRequestTierHandler handler);
    }
}
