/*
 * Cleaning step of the privacy cleaner: on first activation it starts issue resolution through the
 * service, and when the service reports completion it moves on to the finish page. Its stop
 * command replaces the base back-navigation by showing the preview page under an empty purchase
 * scenario. Leaving the page before completion still stops the operation through the base class.
 */
using NorveVia.Kis.UI.Wizards.AvzScriptBased.PrivacyCleaner.Service;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;

using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.ViewModel;

[UiEventStatistics]
public sealed class CleaningViewModel : OperationWithProgressViewModel
{
    private readonly IPrivacyCleanerLauncher _privacyCleanerLauncher;

    public CleaningViewModel(PrivacyCleanerService privacyCleanerService, IPrivacyCleanerLauncher privacyCleanerLauncher, BackNavigationService backNavigationService)
        : base(privacyCleanerService, backNavigationService)
    {
        _privacyCleanerLauncher = privacyCleanerLauncher.EnsureArgumentIsNotNull();

        StopOperationCommand = new DelegateCommand(() => _privacyCleanerLauncher.ShowPreviewPrivacyCleaner(EmptyPurchaseScenario.Instance));
    }

    protected override void OnOperationCompleted()
    {
        _privacyCleanerLauncher.ShowFinishPrivacyCleaner();
    }

    protected override void Run()
    {
        PrivacyCleanerService.ResolveIssues();
    }
}
