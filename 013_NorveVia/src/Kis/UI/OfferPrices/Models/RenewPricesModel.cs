namespace NorveVia.Kis.UI.OfferPrices.Models;

/// <summary>
/// A class describing data required to calculate a renewel price for each product.
/// </summary>
public sealed class RenewPricesModel
{
    /// <summary>
    /// A verdict build at a remote landing page which tells
    /// if a license eligible for an individual discount exists or not.
    /// </summary>
    public string? ActVerdict { get; set; }

    /// <summary>
    /// Flag to identify if product being renewed is eligible for SoE discount
    /// </summary>
    public bool? Soe { get; set; }

    /// <summary>
    /// Country code the price is requested for.
    /// </summary>
    public string? Country { get; set; }

    /// <summary>
    /// Site ID -- a reference to an internal offer system
    /// which contains information about different e-commerce platforms.
    /// </summary>
    public string? SiteId { get; set; }
}
