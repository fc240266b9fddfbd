/*
 * Starts a free license request with its RequestData and callback, returning the controller for
 * the running operation.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.FreeLicense {
    [Interface(Id = 0x5F0AC927)]
    public interface IRequester : IUnknownInterface, IDisposable {
        IAsyncOperationController PerformRequest(RequestData @params, IRequestCallback callback);
    }
}
