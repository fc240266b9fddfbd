/*
 * Starts a premium services contacts request from PremiumServicesContactsRequestParams in two
 * ways, each returning an IAsyncOperationController. PerformRequest pairs with the first callback
 * interface and PerformRequest2 with the second, so the method a caller picks decides which result
 * type comes back.
 */
using System;
using System.Runtime;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
    [Interface(Id = 0x4A60D15B)]
    public interface ILicensePremiumServicesContactsRequester : IUnknownInterface, IDisposable
    {
        IAsyncOperationController PerformRequest(
            PremiumServicesContactsRequestParams request,
            ILicensePremiumServicesContactsRequestCallback callback);

        IAsyncOperationController PerformRequest2(
            PremiumServicesContactsRequestParams request,
            ILicensePremiumServicesContactsRequestCallback2 callback);
    }
}
