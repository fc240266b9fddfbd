using System.Windows.Input;
using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Ipm.ApplicationActions.Services;

/// <summary>
/// The purchase button of an activation chat step: a click buys through the purchase command
/// executer, with the step's name as the purchase item and the step's purchase scenario.
/// </summary>
public class PurchaseButtonViewModel : BaseViewModel
{
    public PurchaseButtonViewModel(string item, PurchaseScenario purchaseScenario, PurchaseCommandExecuter purchaseCommandExecuter)
    {
        Guard.ArgumentIsNotNull(item);
        Guard.ArgumentIsNotNull(purchaseScenario);
        Guard.ArgumentIsNotNull(purchaseCommandExecuter);

        PurchaseCommand = new DelegateCommand(() => purchaseCommandExecuter.Buy(item, purchaseScenario));
    }

    public ICommand PurchaseCommand { get; }
}
