/*
 * Data holder for store, country and site strings plus product codes, empty by default.
 */
#nullable disable
namespace NorveVia.Kis.UI.OfferPrices.Models;

public sealed class BuyPricesModel
{
    public string Estore { get; set; }

    public string Country { get; set; }

    public string SiteId { get; set; }

    public uint[] ProductCodes { get; set; } = [];
}
