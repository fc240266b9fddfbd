/*
 * Starts the availability request with nothing but its callback and returns the controller for the
 * running operation.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing {
    [Interface(Id = 0x4AC04CD9)]
    public interface IDaldarioAvailabilityRequester : IUnknownInterface, IDisposable {
        IAsyncOperationController PerformRequest(IDaldarioAvailabilityRequestCallback callback);
    }
}
