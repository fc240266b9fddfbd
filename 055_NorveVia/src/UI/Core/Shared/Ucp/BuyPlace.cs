/*
 * Purchase places; None is the zero default, and ten further members follow.
 */
namespace NorveVia.UI.Core.Shared.Ucp
{
    public enum BuyPlace
    {
        None,
        Amazon,
        BestBuy,
        Costco,
        FutureShop,
        DaldarioCom,
        OfficeDepot,
        OfficeMax,
        Staples,
        Walmart,
        Other
    }
}
