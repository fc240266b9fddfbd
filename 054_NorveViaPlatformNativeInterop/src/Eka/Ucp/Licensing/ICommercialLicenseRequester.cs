/*
 * Starts a commercial license request from CommercialLicenseParams and returns an
 * IAsyncOperationController, taking a callback that has a single completion method.
 */
using System;
using System.Runtime;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
    [Interface(Id = 0x1E49B8F6)]
    public interface ICommercialLicenseRequester : IUnknownInterface, IDisposable
    {
        IAsyncOperationController PerformRequest(
            CommercialLicenseParams @params,
            ICommercialLicenseRequestCallback callback);
    }
}
