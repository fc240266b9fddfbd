/*
 * Starts a user license signed binding request with its params and callback. It returns a
 * ResultCode and hands the controller out through an out parameter.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing {
    [Interface(Id = 0xC8E91A2B)]
    public interface IUserLicenseSignedBindingRequester : IUnknownInterface, IDisposable {
        ResultCode PerformRequest(UserLicenseSignedBindingParams @params, IUserLicenseSignedBindingCallback callback, out IAsyncOperationController controller);
    }
}
