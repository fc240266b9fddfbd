/*
 * Starts a commercial licenses request with its parameters and callback, returning the controller
 * for the running operation.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.CommercialLicenses {
    [Interface(Id = 0xA88730FC)]
    public interface IRequester : IUnknownInterface, IDisposable {
        IAsyncOperationController PerformRequest(RequestData @params, IRequestCallback callback);
    }
}
