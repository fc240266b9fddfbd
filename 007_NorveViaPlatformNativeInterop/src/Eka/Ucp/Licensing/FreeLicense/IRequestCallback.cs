/*
 * Callback for a free license request, receiving an int result with a RequestResult. It returns a
 * bool marshaled as one byte.
 */
using System;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.FreeLicense {
    [Interface(Id = 0x416231AA)]
    public interface IRequestCallback : IUnknownInterface, IDisposable {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRequestFreeLicenseComplete(int result, RequestResult info);
    }
}
