/*
 * Second callback form for premium services contacts. It has the same shape except that it
 * receives a PremiumServicesContactsResult2, and it also returns a one-byte bool.
 */
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing {
    [Interface(Id = 0x5C9F6422)]
    public interface ILicensePremiumServicesContactsRequestCallback2 : IUnknownInterface {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnPremiumServicesContactsRequestCompleted(int result, PremiumServicesContactsResult2 info);
    }
}
