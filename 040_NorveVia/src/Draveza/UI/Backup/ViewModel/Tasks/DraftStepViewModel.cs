/*
 * Exposes a draft's saved wizard step as a number, together with the total step count from the
 * wizard navigation service, for a display such as step 2 of 4.
 */
using NorveVia.Kis.UI.Backup.Models.Tasks.Drafts;
using NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.WizardNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Backup.ViewModel.Tasks;

public sealed class DraftStepViewModel : BaseViewModel
{
    private readonly BackupWizardNavigationService _wizardNavigationService;

    public DraftStepViewModel(BackupWizardNavigationService wizardNavigationService, BackupDraftTask draftTask)
    {
        Guard.ArgumentIsNotNull(draftTask);
        _wizardNavigationService = Guard.EnsureArgumentIsNotNull(wizardNavigationService);
        // The draft stores its step as a string; if parsing fails, TryParse leaves number at 0,
        // which RunDraft in DraftTaskViewModel rejects.
        Guard.Assert(int.TryParse(draftTask.CurrentStep, out var number));
        CurrentStep = number;
    }

    public int TotalSteps => _wizardNavigationService.TotalSteps;

    public int CurrentStep { get; }
}
