/*
 * Starts a trial-license request. PerformRequest takes RequestData and this namespace's
 * IRequestCallback, and returns an IAsyncOperationController.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

using System;

using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialLicense
{
    [Interface(
        Id = 225784355u
    )]
    public interface IRequester : IDisposable, IUnknownInterface
    {
        IAsyncOperationController PerformRequest(
            RequestData @params,
            IRequestCallback callback);
    }
}
