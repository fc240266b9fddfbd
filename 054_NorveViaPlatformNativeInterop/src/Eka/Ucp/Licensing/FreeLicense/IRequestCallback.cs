/*
 * Declares the callback for a free-license request. A single completion method gets both the int32
 * result code and the RequestResult, and returns a bool marshaled as one byte.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

using System;

using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.FreeLicense
{
    [Interface(
        Id = 1096954282u
    )]
    public interface IRequestCallback : IDisposable, IUnknownInterface
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRequestFreeLicenseComplete(
            /*int32*/int result,
            RequestResult info);
    }
}
