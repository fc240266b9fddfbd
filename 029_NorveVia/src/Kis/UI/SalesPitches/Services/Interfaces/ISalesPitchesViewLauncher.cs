/*
 * Declares one call that opens the sales pitches page.
 */
namespace NorveVia.Kis.UI.SalesPitches.Services.Interfaces;

public interface ISalesPitchesViewLauncher
{
    void ShowSalesPitchesPage();
}
