/*
 * Distinguishes the two common marketplace buttons: buying and using the product.
 */
namespace NorveVia.Kis.UI.Ipm.Marketplace.ViewModel
{
    public enum CommonButtonType
    {
        Buy,
        ProductUse
    }
}
