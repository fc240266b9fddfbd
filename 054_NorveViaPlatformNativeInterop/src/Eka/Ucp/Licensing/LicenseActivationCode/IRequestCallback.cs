/*
 * Declares the callback for a license-activation-code request. One completion method receives the
 * int32 result code with the RequestResult and returns a one-byte bool.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

using System;

using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.LicenseActivationCode
{
    [Interface(
        Id = 1040510791u
    )]
    public interface IRequestCallback : IDisposable, IUnknownInterface
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRequestLicenseActivationCodeComplete(
            /*int32*/int result,
            RequestResult info);
    }
}
