using NorveVia.Kis.UI.Visuals.Controls.PriceButton;
using NorveVia.Platform.NativeInterop.Eka.Bl;

namespace NorveVia.Kis.UI.OfferPrices.Services;

public static class PurchaseLinkTypeExtensions
{
    /// <summary>
    /// Converts the properties <see cref="PurchaseLinkType"/> of proto offer library
    /// to <see cref="PriceButtonCommandTypes"/> -- enumeration of CommandName properties
    /// of the offer color button in the menu Online store.
    /// </summary>
    /// <param name="purchaseLinkType">Value to translate</param>
    public static PriceButtonCommandTypes ToPriceButtonCommandType(
        this PurchaseLinkType purchaseLinkType) =>
        purchaseLinkType switch
        {
            PurchaseLinkType._1 or PurchaseLinkType._7 => PriceButtonCommandTypes.UseShareCode,
            PurchaseLinkType._2 or PurchaseLinkType._4 => PriceButtonCommandTypes.AssociateWithAccount,
            PurchaseLinkType._3 => PriceButtonCommandTypes.Continue,
            _ => PriceButtonCommandTypes.UseShareCode
        };
}
