/*
 * Callback pair: one fires with no data when the purchase link changes, the other passes the
 * main-offer IPurchaseAction; both return one-byte booleans.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 457947370)]
    public interface IPurchaseUrlProviderEvents : IUnknownInterface, System.IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnPurchaseLinkChanged();
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnMainOfferStateChanged(IPurchaseAction action);
    }
}
