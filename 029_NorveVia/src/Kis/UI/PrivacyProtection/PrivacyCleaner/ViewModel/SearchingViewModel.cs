/*
 * Runs the normal issue search and then opens the preview page. It clears IsRollback before the
 * shared search. On completion it merges in the issues that the task settings applier reports as
 * active, then shows the preview with an empty purchase scenario. This is how issues already
 * covered by a scheduled task appear alongside the fresh search results.
 */
using NorveVia.Kis.UI.Wizards.AvzScriptBased.PrivacyCleaner.Service;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using Prism.Regions;

namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.ViewModel;

[UiEventStatistics]
public sealed class SearchingViewModel : SearchingBaseViewModel, INavigationAware
{
    private readonly AvzTaskSettingsApplier _taskSettingsApplier;
    private readonly IPrivacyCleanerLauncher _privacyCleanerLauncher;
    public SearchingViewModel(PrivacyCleanerService        privacyCleanerService,
                              IPrivacyCleanerLauncher      privacyCleanerLauncher,
                              AvzTaskSettingsApplier       taskSettingsApplier,
                              BackNavigationService        backNavigationService)
        : base(privacyCleanerService, backNavigationService)
    {
        _privacyCleanerLauncher = Guard.EnsureArgumentIsNotNull(privacyCleanerLauncher, nameof(privacyCleanerLauncher));
        _taskSettingsApplier    = taskSettingsApplier;
    }

    protected override void OnOperationCompleted()
    {
        base.OnOperationCompleted();
        // The merge happens before navigation, so the preview's issue tree already includes the
        // active task issues.
        PrivacyCleanerService.MergeIssues(_taskSettingsApplier.GetActiveIssues());
        _privacyCleanerLauncher.ShowPreviewPrivacyCleaner(EmptyPurchaseScenario.Instance);
    }

    protected override void Run()
    {
        // The flag is set to false explicitly, so a value left by an earlier restore search on
        // this service does not carry over.
        PrivacyCleanerService.IsRollback = false;
        base.Run();
    }
}
