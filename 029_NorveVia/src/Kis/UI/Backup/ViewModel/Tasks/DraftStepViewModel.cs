/*
 * Exposes a draft's saved wizard position as a number, next to the wizard's total step count, so
 * the view can show the step out of the total.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.WizardNavigation;
using NorveVia.Kis.UI.Backup.Models.Tasks.Drafts;

namespace NorveVia.Kis.UI.Backup.ViewModel.Tasks;

public sealed class DraftStepViewModel : BaseViewModel
{
    private readonly BackupWizardNavigationService _wizardNavigationService;

    public DraftStepViewModel( BackupWizardNavigationService wizardNavigationService, BackupDraftTask draftTask )
    {
        Guard.ArgumentIsNotNull( draftTask );
        _wizardNavigationService = Guard.EnsureArgumentIsNotNull( wizardNavigationService );
        // The draft stores its step as text. If parsing fails, TryParse leaves number at 0, which
        // RunDraft in DraftTaskViewModel does not map to any wizard page.
        Guard.Assert( int.TryParse( draftTask.CurrentStep, out var number ) );
        CurrentStep = number;
    }

    /// <summary>
    /// This is read from the navigation service on each access rather than stored, unlike
    /// CurrentStep.
    /// </summary>
    public int TotalSteps => _wizardNavigationService.TotalSteps;

    public int CurrentStep { get; }
}
