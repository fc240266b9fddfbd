/*
 * Callback for a user license signed binding request, receiving an int result with a
 * UserLicenseSignedBindingResult and returning a one-byte bool.
 */
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing {
    [Interface(Id = 0xC789CC40)]
    public interface IUserLicenseSignedBindingCallback : IUnknownInterface {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRequestUserLicenseSignedBindingComplete(int result, UserLicenseSignedBindingResult info);
    }
}
