using NorveVia.UI.Common.Services.Purchase.Scenarios;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    /// <summary>
    /// Navigation requests of the product's own pages; the product's ViewNavigator serves them.
    /// </summary>
    public interface IDravezaViewNavigator
    {
        void ShowAccountPage(PurchaseScenario scenario);

        void ShowIdentityShieldPage();
    }
}
