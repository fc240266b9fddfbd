/*
 * Runs the issue search in rollback mode for the restore flow. It sets IsRollback to true and then
 * runs the shared search, and when the search completes it opens the restore preview page.
 */
using NorveVia.Kis.UI.Wizards.AvzScriptBased.PrivacyCleaner.Service;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.ViewModel;

[UiEventStatistics]
public sealed class SearchingRestoreViewModel : SearchingBaseViewModel
{
    private readonly IPrivacyCleanerLauncher _privacyCleanerLauncher;
    public SearchingRestoreViewModel(PrivacyCleanerService   privacyCleanerService,
                                     IPrivacyCleanerLauncher privacyCleanerLauncher,
                                     BackNavigationService   backNavigationService)
        : base(privacyCleanerService, backNavigationService)
    {
        _privacyCleanerLauncher = Guard.EnsureArgumentIsNotNull(privacyCleanerLauncher, nameof(privacyCleanerLauncher));
    }

    protected override void OnOperationCompleted()
    {
        // The base call logs the completion first, and only then does the user move on to the
        // restore preview.
        base.OnOperationCompleted();
        _privacyCleanerLauncher.ShowPreviewPrivacyCleanerRestore();
    }

    protected override void Run()
    {
        // The flag must be set before base.Run calls SearchIssues, so the search runs in rollback
        // mode.
        PrivacyCleanerService.IsRollback = true;
        base.Run();
    }
}
