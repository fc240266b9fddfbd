/*
 * Starts portal auth token requests answered through IPortalAuthTokenCallback. GetAuthTokenAsync
 * yields a ResultCode and hands the controller out. GetAuthTokenAsync2 also takes request
 * parameters and returns the controller directly.
 */
using System;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade {
    [Interface(Id = 0x6448C420)]
    public interface IPortalAuthTokenProvider : IUnknownInterface, IDisposable {
        ResultCode GetAuthTokenAsync(IPortalAuthTokenCallback callback, out IAsyncOperationController controller);
        IAsyncOperationController GetAuthTokenAsync2(PortalAuthTokenRequest @params, IPortalAuthTokenCallback callback);
    }
}
