/*
 * Completion callback for a portal auth token request. OnComplete gets an int result with the
 * response and returns a one-byte marshaled bool.
 */
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade {
    [Interface(Id = 0x8F75C39A)]
    public interface IPortalAuthTokenCallback : IUnknownInterface {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnComplete(int result, PortalAuthTokenResponse data);
    }
}
