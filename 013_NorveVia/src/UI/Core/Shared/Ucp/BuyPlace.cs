namespace NorveVia.UI.Core.Shared.Ucp;

/// <summary>
/// Enum из UCP
/// </summary>
public enum BuyPlace
{
    /// <summary>
    /// None is the default value, so an unset place reads as None.
    /// </summary>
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
