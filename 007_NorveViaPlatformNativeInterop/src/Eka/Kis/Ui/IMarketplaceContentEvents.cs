// The events interface the interop's native stubs call (MarketplaceContentEventsStub hands OnMarketplaceOffersChanged on):
// written from those callers. Its interface id is not given anywhere here, so it carries none.
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
    public interface IMarketplaceContentEvents : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// Raised when the marketplace offers change.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnMarketplaceOffersChanged();
    }
}
