/*
 * Wraps a license action as a view-model command whose work is activating the primary license for
 * the purchase scenario the holder carries.
 */
using NorveVia.Kis.BL.Contracts.Account.Attributes;
using NorveVia.Kis.BL.Contracts.Account.Models;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Kis.UI.Licensing.ViewModel.Actions;

public class ActivateLicenseActionViewModel : BaseLicenseCommandActionViewModel
{
    public ActivateLicenseActionViewModel(DetailedLicenseAction action, LicenseCommands licenseCommands,
        PurchaseScenarioHolder purchaseScenarioHolder)
        : base(action, licenseCommands, purchaseScenarioHolder)
    {
    }

    protected override void LicenseAction(PurchaseScenarioHolder purchaseScenarioHolder, LicenseCommands licenseCommands)
    {
        // CurrentScenario is read when the action runs, not when this view model is built.
        licenseCommands.ActivatePrimaryLicense(purchaseScenarioHolder.CurrentScenario);
    }
}
