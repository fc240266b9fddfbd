/*
 * Callback for a free license request, receiving an int result with a FreeLicenseResult. It
 * returns a bool marshaled as one byte.
 */
using System;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing {
    [Interface(Id = 0xDA49EE46)]
    public interface IFreeLicenseRequestCallback : IUnknownInterface, IDisposable {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRequestFreeLicenseComplete(int result, FreeLicenseResult info);
    }
}
