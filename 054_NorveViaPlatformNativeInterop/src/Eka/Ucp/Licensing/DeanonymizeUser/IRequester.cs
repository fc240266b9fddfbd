/*
 * Starts a deanonymize-user request in one of two forms. Both methods take this namespace's
 * IRequestCallback and return an IAsyncOperationController.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

using System;

using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.DeanonymizeUser
{
    [Interface(
        Id = 532812720u
    )]
    public interface IRequester : IDisposable, IUnknownInterface
    {
        IAsyncOperationController PerformRequest(
            RequestData @params,
            IRequestCallback callback);

        /// <summary>
        /// Differs from PerformRequest only in taking RequestData2, so one callback type serves
        /// both request forms.
        /// </summary>
        IAsyncOperationController PerformRequest2(
            RequestData2 @params,
            IRequestCallback callback);
    }
}
