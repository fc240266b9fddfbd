/*
 * Resets the record of the last user-cancelled proxy request and returns a one-byte success
 * boolean.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 1896130139)]
    public interface IProxyAuth : IUnknownInterface, System.IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool ResetLastProxyRequestCanceledByUser();
    }
}
