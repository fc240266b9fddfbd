/*
 * Declares the callback for a user-license signed-binding request. One completion method receives
 * the int32 result code with the RequestResult and returns a one-byte bool.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

using System;

using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.UserLicenseSignedBinding
{
    [Interface(
        Id = 1505368244u
    )]
    public interface IRequestCallback : IDisposable, IUnknownInterface
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRequestUserLicenseSignedBindingComplete(
            /*int32*/int result,
            RequestResult info);
    }
}
