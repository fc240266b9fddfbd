/*
 * Starts a premium services contacts request from the same parameters in two forms. PerformRequest
 * reports to the first callback type and PerformRequest2 to the second, which receives
 * PremiumServicesContactsResult2. Both return the controller.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing {
    [Interface(Id = 0x4A60D15B)]
    public interface ILicensePremiumServicesContactsRequester : IUnknownInterface, IDisposable {
        IAsyncOperationController PerformRequest(PremiumServicesContactsRequestParams request, ILicensePremiumServicesContactsRequestCallback callback);

        IAsyncOperationController PerformRequest2(PremiumServicesContactsRequestParams request, ILicensePremiumServicesContactsRequestCallback2 callback);
    }
}
