/*
 * Starts a free license request through one callback type. PerformRequest needs only the callback,
 * while PerformRequestWithParams also takes FreeLicenseRequestData. Both return the controller.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing {
    [Interface(Id = 0x137BC959)]
    public interface IFreeLicenseRequester : IUnknownInterface, IDisposable {
        IAsyncOperationController PerformRequest(IFreeLicenseRequestCallback callback);

        IAsyncOperationController PerformRequestWithParams(FreeLicenseRequestData @params, IFreeLicenseRequestCallback callback);
    }
}
