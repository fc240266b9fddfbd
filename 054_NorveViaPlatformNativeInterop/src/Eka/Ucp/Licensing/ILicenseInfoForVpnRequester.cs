/*
 * Starts a VPN license info request that needs only its callback, and returns an
 * IAsyncOperationController for it.
 */
using System;
using System.Runtime;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
    [Interface(Id = 0x91F8E903)]
    public interface ILicenseInfoForVpnRequester : IUnknownInterface, IDisposable
    {
        IAsyncOperationController PerformRequest(
            ILicenseInfoForVpnRequestCallback callback);
    }
}
