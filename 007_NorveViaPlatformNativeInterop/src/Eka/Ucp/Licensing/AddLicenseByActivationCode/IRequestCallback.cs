/*
 * Callback for adding a license by activation code. Completion carries a RequestResult, and errors
 * carry an int code with RequestError details. Both return one-byte bools.
 */
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.AddLicenseByActivationCode {
    [Interface(Id = 0x6EA14570)]
    public interface IRequestCallback : IUnknownInterface {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRequestAddLicenseByActivationCodeComplete(RequestResult info);

        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRequestAddLicenseByActivationCodeError(int result, RequestError info);
    }
}
