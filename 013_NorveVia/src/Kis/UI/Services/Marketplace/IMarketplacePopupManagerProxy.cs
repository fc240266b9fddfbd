/*
 * Set-and-query pairs for the marketplace popup's shown and suppressed flags.
 */
namespace NorveVia.Kis.UI.Services.Marketplace;

public interface IMarketplacePopupManagerProxy
{
    void SetPopupShown();
    bool GetPopupShown();
    void SetPopupSuppressed();
    bool GetPopupSuppressed();
}
