/*
 * Starts a commercial licenses request with CommercialLicenseParams and its callback, returning
 * the controller for the running operation.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing {
    [Interface(Id = 0x1E49B8F6)]
    public interface ICommercialLicenseRequester : IUnknownInterface, IDisposable {
        IAsyncOperationController PerformRequest(CommercialLicenseParams @params, ICommercialLicenseRequestCallback callback);
    }
}
