/*
 * Hands out IPurchaseAction objects, either for given action parameters or for the main offer.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 25736062)]
    public interface IPurchaseUrlProvider : IUnknownInterface, System.IDisposable
    {
        IPurchaseAction GetPurchaseAction(PurchaseActionParams actionParams);
        IPurchaseAction GetMainOfferAction();
    }
}
