/*
 * Promo targets for protection; SalesPitches is the only member.
 */
namespace NorveVia.Kis.UI.Protection.ViewModel
{
    public enum ProtectionPromoTargets
    {
        SalesPitches,
    }
}
