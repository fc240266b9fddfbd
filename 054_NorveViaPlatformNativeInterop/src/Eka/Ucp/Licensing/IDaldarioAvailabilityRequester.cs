/*
 * Starts a Daldario availability request that takes no input other than its callback, and returns
 * an IAsyncOperationController for the operation.
 */
using System;
using System.Runtime;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
    [Interface(Id = 0x4AC04CD9)]
    public interface IDaldarioAvailabilityRequester : IUnknownInterface, IDisposable
    {
        IAsyncOperationController PerformRequest(
            IDaldarioAvailabilityRequestCallback callback
            );
    }
}
