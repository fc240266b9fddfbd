/*
 * Callback for a commercial licenses request, receiving an int result with a
 * CommercialLicenseResult. It returns a bool marshaled as one byte.
 */
using System;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing {
    [Interface(Id = 0xA44B277B)]
    public interface ICommercialLicenseRequestCallback : IUnknownInterface, IDisposable {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRequestCommercialLicensesComplete(int result, CommercialLicenseResult codes);
    }
}
