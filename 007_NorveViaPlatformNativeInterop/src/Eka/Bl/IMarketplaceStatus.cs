/*
 * Reports marketplace-shown and new-offers states through ref bools; each return value signals
 * only whether the call succeeded.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 2142738832)]
    public interface IMarketplaceStatus : IUnknownInterface, System.IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsMarketplaceShown(ref bool marketplaceShown);

        /// <summary>
        /// Takes no argument, so it can only mark the marketplace as shown.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetMarketplaceShown();

        [return: MarshalAs(UnmanagedType.U1)]
        bool HaveNewOffers(ref bool haveNewOffers);
    }
}
