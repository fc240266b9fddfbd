/*
 * Wizard contract for finishing or canceling a scenario, toggling whether it blocks, and tracking
 * account creation.
 */
namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;

public interface IWizardViewModel
{
    bool WasAccountCreated { get; set; }

    /// <summary>
    /// Completion counts as successful when isSuccesfully is omitted.
    /// </summary>
    void CompleteScenario(bool navigateFromWizard, bool isSuccesfully = true);
    void Cancel();

    void CancelScenario();

    void UpdateScenarioBlockingness(bool isBlockingScenario);
}
