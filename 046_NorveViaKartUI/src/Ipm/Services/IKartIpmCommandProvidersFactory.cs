namespace NorveVia.Kart.UI.Ipm.Services
{
    /// <summary>
    /// Creates the command providers of IPM items: the promo command provider for the named item.
    /// </summary>
    public interface IKartIpmCommandProvidersFactory
    {
        IpmPromoCommandProvider CreatePromoCommandProvider(string itemName);
    }
}
