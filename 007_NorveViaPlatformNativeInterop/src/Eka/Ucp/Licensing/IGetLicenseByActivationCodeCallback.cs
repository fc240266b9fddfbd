/*
 * Callback for getting a license by activation code, receiving an int result with a
 * GetLicenseByActivationCodeResult and returning a one-byte bool.
 */
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing {
    [Interface(Id = 0x6FA4D2BE)]
    public interface IGetLicenseByActivationCodeCallback : IUnknownInterface {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRequestGetLicenseByActivationCodeComplete(int result, GetLicenseByActivationCodeResult info);
    }
}
