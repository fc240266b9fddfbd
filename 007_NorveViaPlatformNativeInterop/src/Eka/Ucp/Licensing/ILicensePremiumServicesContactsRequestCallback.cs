/*
 * Callback for the premium services contacts request, receiving an int result with a
 * PremiumServicesContactsResult and returning a one-byte bool.
 */
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing {
    [Interface(Id = 0x236456AF)]
    public interface ILicensePremiumServicesContactsRequestCallback : IUnknownInterface {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnPremiumServicesContactsRequestCompleted(int result, PremiumServicesContactsResult info);
    }
}
