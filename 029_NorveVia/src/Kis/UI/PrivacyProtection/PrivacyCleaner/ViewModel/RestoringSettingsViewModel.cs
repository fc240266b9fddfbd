/*
 * Backs the progress page that restores privacy settings. Its Run override calls ResolveIssues on
 * the shared service. On completion it refreshes the statistics and then opens the restore finish
 * page. Stopping the operation returns the user to the restore preview instead.
 */
using NorveVia.Kis.UI.Wizards.AvzScriptBased.PrivacyCleaner.Service;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.ViewModel;

[UiEventStatistics]
public sealed class RestoringSettingsViewModel : OperationWithProgressViewModel
{
    private readonly IPrivacyCleanerLauncher _privacyCleanerLauncher;

    public RestoringSettingsViewModel(PrivacyCleanerService privacyCleanerService,
                                      IPrivacyCleanerLauncher privacyCleanerLauncher,
                                      BackNavigationService backNavigationService)
        : base(privacyCleanerService, backNavigationService)
    {
        _privacyCleanerLauncher = Guard.EnsureArgumentIsNotNull(privacyCleanerLauncher, nameof(privacyCleanerLauncher));
        StopOperationCommand = new DelegateCommand(() => _privacyCleanerLauncher.ShowPreviewPrivacyCleanerRestore());
    }

    protected override void OnOperationCompleted()
    {
        // The statistics are refreshed before the finish page is shown.
        PrivacyCleanerService.RefreshStatistic();
        _privacyCleanerLauncher.ShowFinishPrivacyCleanerRestore();
    }

    protected override void Run()
    {
        PrivacyCleanerService.ResolveIssues();
    }
}
