using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.UI.Common.Services.Purchase.Scenarios;

namespace NorveVia.Kis.UI.Ipm.ApplicationActions.Services;

/// <summary>
/// The offer-price purchase button of the activation-code step: a purchase button the step's
/// purchase panel shows; a click buys as every purchase button does.
/// </summary>
public class PriceButtonViewModel : PurchaseButtonViewModel
{
    public PriceButtonViewModel(string item, PurchaseScenario purchaseScenario, PurchaseCommandExecuter purchaseCommandExecuter)
        : base(item, purchaseScenario, purchaseCommandExecuter)
    {
    }
}
