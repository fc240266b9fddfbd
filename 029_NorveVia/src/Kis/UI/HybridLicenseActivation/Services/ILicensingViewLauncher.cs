/*
 * Declares the calls that open licensing pages and wizards.
 */
using System.Threading.Tasks;
using NorveVia.UI.Common.Services.Purchase.Scenarios;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Services
{
    public interface ILicensingViewLauncher
    {
        /// <summary>
        /// This is the only member that returns a Task, so callers can await the wizard. Besides
        /// the purchase scenario, it also takes an activation context.
        /// </summary>
        Task ShowActivationScenarioWizard(LicenseActivationContext context, PurchaseScenario scenario);
        void ShowBetaEolPage();
        void ShowLicenseAdditionalInfo();
        void ShowAccountPage(PurchaseScenario scenario);
        void ShowConnectedDevices();
        void ShowLicenseDetails();
        void ShowMasterLicenseDowngradedToFreePage();
        void ShowTrialOrFreeSaasActivationWizard();
    }
}
