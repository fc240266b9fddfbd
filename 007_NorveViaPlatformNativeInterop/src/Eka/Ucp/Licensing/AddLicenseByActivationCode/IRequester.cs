/*
 * PerformRequest starts the activation code request with its callback. It returns a ResultCode and
 * hands out the controller for the running operation.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.AddLicenseByActivationCode {
    [Interface(Id = 0xDE350CC2)]
    public interface IRequester : IUnknownInterface, IDisposable {
        ResultCode PerformRequest(RequestData @params, IRequestCallback callback, out IAsyncOperationController controller);
    }
}
