using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Represent API to work with marketplace offers assigned licenses.
    /// </summary>
    [Interface(Id = 2903646020)]
    public interface IMarketplaceOfferLicensesCache : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// Gets current licenses info in non blocking way.
        /// </summary>
        /// <returns>Current licenses info.</returns>
        Eka.Ucp.Marketplace.AggregatedLicenseInfo GetCachedOfferLicensesInfo();

        /// <summary>
        /// Gets current licenses info in blocking way.
        /// </summary>
        /// <param name="licensesInfo">Actual license info snapshot.</param>
        /// <returns>Operation completion result.</returns>
        ResultCode GetOfferLicensesInfo(out Eka.Ucp.Marketplace.AggregatedLicenseInfo licensesInfo);

        /// <summary>
        /// Updated offer license cache in non blocking way.
        /// </summary>
        /// <returns>Task start result.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool UpdateOfferLicensesInfo();

        /// <summary>
        /// Clear cache synchronously.
        /// </summary>
        /// <returns>Operation result.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ClearCache();
    }
}
