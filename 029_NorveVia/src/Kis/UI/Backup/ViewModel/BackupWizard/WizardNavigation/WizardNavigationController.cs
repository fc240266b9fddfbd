/*
 * One-shot flag: Set turns it on, Reset turns it off, and steps read it, then reset it.
 */
namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.WizardNavigation
{
    public sealed class WizardNavigationController
    {
        public void Reset()
        {
            IsAllowedNavigation = false;
        }

        public void Set()
        {
            IsAllowedNavigation = true;
        }

        public bool IsAllowedNavigation { get; private set; }
    }
}
