/*
 * Starts a trial-availability check. As with the Saas-licenses requester, PerformRequest takes
 * only this namespace's IRequestCallback and returns an IAsyncOperationController.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

using System;

using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialAvailability
{
    [Interface(
        Id = 3234577311u
    )]
    public interface IRequester : IDisposable, IUnknownInterface
    {
        IAsyncOperationController PerformRequest(
            IRequestCallback callback);
    }
}
