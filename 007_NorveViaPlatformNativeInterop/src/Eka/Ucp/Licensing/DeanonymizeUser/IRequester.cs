/*
 * Starts a deanonymize user request through one IRequestCallback type. PerformRequest takes
 * RequestData and PerformRequest2 takes RequestData2; both return the controller.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.DeanonymizeUser {
    [Interface(Id = 0x1FC213B0)]
    public interface IRequester : IUnknownInterface, IDisposable {
        IAsyncOperationController PerformRequest(RequestData @params, IRequestCallback callback);

        IAsyncOperationController PerformRequest2(RequestData2 @params, IRequestCallback callback);
    }
}
