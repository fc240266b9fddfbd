/*
 * Starts the VPN license info request with only a callback and returns the controller for the
 * running operation.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing {
    [Interface(Id = 0x91F8E903)]
    public interface ILicenseInfoForVpnRequester : IUnknownInterface, IDisposable {
        IAsyncOperationController PerformRequest(ILicenseInfoForVpnRequestCallback callback);
    }
}
