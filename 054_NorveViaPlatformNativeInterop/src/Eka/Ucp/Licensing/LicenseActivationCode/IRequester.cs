/*
 * Starts a license-activation-code request. PerformRequest takes RequestData and this namespace's
 * IRequestCallback, and returns an IAsyncOperationController for the started call.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

using System;

using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.LicenseActivationCode
{
    [Interface(
        Id = 3960122309u
    )]
    public interface IRequester : IDisposable, IUnknownInterface
    {
        IAsyncOperationController PerformRequest(
            RequestData @params,
            IRequestCallback callback);
    }
}
