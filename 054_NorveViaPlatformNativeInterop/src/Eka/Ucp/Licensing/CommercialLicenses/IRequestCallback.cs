/*
 * Declares the callback for a commercial-licenses request. It has no separate error method, so the
 * int32 result code and the RequestResult arrive together in one call, whose bool return is
 * marshaled as one byte.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

using System;

using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.CommercialLicenses
{
    [Interface(
        Id = 3540509913u
    )]
    public interface IRequestCallback : IDisposable, IUnknownInterface
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRequestCommercialLicensesComplete(
            /*int32*/int result,
            RequestResult codes);
    }
}
