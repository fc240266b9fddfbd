/*
 * Has the same members as the launcher: one navigation call per privacy cleaner screen, with a
 * purchase scenario passed only to the cleaning preview.
 */
using NorveVia.UI.Common.Services.Purchase.Scenarios;

namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner;

public interface IPrivacyCleanerNavigator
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
