/*
 * Callback for adding a license by activation code. Completion receives an
 * AddLicenseByActivationCodeResult. Errors receive an int code with the RequestError type from the
 * AddLicenseByActivationCode namespace. Both return one-byte bools.
 */
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing {
    [Interface(Id = 0x9F02CA10)]
    public interface IAddLicenseByActivationCodeCallback : IUnknownInterface {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRequestAddLicenseByActivationCodeComplete(AddLicenseByActivationCodeResult info);

        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRequestAddLicenseByActivationCodeError(int result, AddLicenseByActivationCode.RequestError info);
    }
}
