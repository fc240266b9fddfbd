/*
 * A one-shot permission flag that starts false: Set turns it on and Reset clears it.
 */
namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.WizardNavigation
{
    public sealed class WizardNavigationController
    {
        public void Reset() => IsAllowedNavigation = false;

        public void Set() => IsAllowedNavigation = true;

        public bool IsAllowedNavigation { get; private set; }
    }
}
