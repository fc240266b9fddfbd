/*
 * Starts an asynchronous aggregated license info request. It reports through the given callback
 * and hands back an operation controller in an out argument.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeServices;
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Marketplace
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id=3366935731)]
    public interface IMarketplaceServices : IUnknownInterface, IDisposable
    {
        ResultCode GetAggregatedLicenseInfoAsync(IAggregatedLicenseInfoCallback callback, out IAsyncOperationController controller);
    }
}
