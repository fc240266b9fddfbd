/*
 * Tags the current purchase scenario as "LicenseManagerUpgradeProtection" and then calls
 * ExtendProtection with that scenario.
 */
using NorveVia.Kis.BL.Contracts.Account.Models;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Kis.UI.Licensing.ViewModel.Actions
{
    public sealed class ChangeLicenseTierActionViewModel : BaseLicenseCommandActionViewModel
    {
        public ChangeLicenseTierActionViewModel(DetailedLicenseAction action, LicenseCommands licenseCommands, PurchaseScenarioHolder purchaseScenarioHolder)
            : base(action, licenseCommands, purchaseScenarioHolder)
        {
        }

        protected override void LicenseAction(PurchaseScenarioHolder purchaseScenarioHolder, LicenseCommands licenseCommands)
        {
            // The type is set first so ExtendProtection receives the tagged scenario.
            purchaseScenarioHolder.CurrentScenario.SetScenarioType("LicenseManagerUpgradeProtection");
            licenseCommands.ExtendProtection(purchaseScenarioHolder.CurrentScenario);
        }
    }
}
