/*
 * Opens the privacy cleaner screens for cleaning and for restoring (start, preview, in-progress
 * and finish); only the cleaning preview takes a purchase scenario.
 */
using NorveVia.UI.Common.Services.Purchase.Scenarios;

namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner;

public interface IPrivacyCleanerLauncher
{
    void ShowPrivacyCleaner();
    void ShowPrivacyCleanerRestore();
    void ShowPreviewPrivacyCleaner(PurchaseScenario scenario);
    void ShowPreviewPrivacyCleanerRestore();
    void ShowCleaningPrivacyCleaner();
    void ShowRestoringPrivacyCleaner();
    void ShowFinishPrivacyCleaner();
    void ShowFinishPrivacyCleanerRestore();
}
