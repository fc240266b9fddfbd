/*
 * Callback for a commercial licenses request, receiving an int result with the RequestResult
 * codes. It returns a bool marshaled as one byte.
 */
using System;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.CommercialLicenses {
    [Interface(Id = 0xD307E4D9)]
    public interface IRequestCallback : IUnknownInterface, IDisposable {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRequestCommercialLicensesComplete(int result, RequestResult codes);
    }
}
