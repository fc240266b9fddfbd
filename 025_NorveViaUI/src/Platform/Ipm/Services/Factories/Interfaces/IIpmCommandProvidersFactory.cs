/*
 * Contract for creating a promo command provider bound to a given item name.
 */
namespace NorveVia.UI.Platform.Ipm.Services.Factories.Interfaces
{
    using NorveVia.UI.Platform.Ipm.Common.View;

    public interface IIpmCommandProvidersFactory
    {
        IpmPromoCommandProvider CreatePromoCommandProvider(string itemName);
    }
}
