using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup.Drafts;
using NorveVia.Kis.UI.Backup.Services.Wizard;
using NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.WizardNavigation;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard;

/// <summary>
/// The schedule step of the backup wizard (its place in BackupWizardNavigationService, its view
/// ScheduleSettings). Its view binds nothing here and no caller reads a member of its own: the
/// schedule stays as the wizard data holds it, and the step never holds the wizard back.
/// </summary>
public sealed class ScheduleSettingsViewModel : BaseBackupWizardViewModel
{
    public ScheduleSettingsViewModel(IWizardEventProvider wizardEventProvider, IBackupViewNavigator backupNavigator, RegionContextParametersRetriever parametersRetriever, TaskSettingsApplier taskSettingsApplier, BackupTaskRepository backupTaskRepository, BackupDraftFactory backupDraftFactory, BackupWizardNavigationService wizardNavigationService, KisUiEventFactory uiEventFactory, IUiEventSender uiEventSender, BackNavigationService backNavigationService)
        : base(wizardEventProvider, backupNavigator, parametersRetriever, taskSettingsApplier, backupTaskRepository, backupDraftFactory, wizardNavigationService, uiEventFactory, uiEventSender, backNavigationService)
    {
    }

    public override bool CanProceed() => true;
}
