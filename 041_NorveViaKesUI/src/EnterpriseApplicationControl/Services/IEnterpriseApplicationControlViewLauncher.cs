using NorveVia.Kis.UI.Settings;

namespace NorveVia.Kes.UI.EnterpriseApplicationControl.Services
{
    /// <summary>
    /// Opens the application control pages reached from outside the rule editing flow: the
    /// settings page and the list of applications found on the computer.
    /// </summary>
    public interface IEnterpriseApplicationControlViewLauncher
    {
        void ShowSettingsPage();

        /// <summary>
        /// The view model may be omitted when the list is opened on its own.
        /// </summary>
        void ShowRegistryApplicationsPage(ICommitableViewModel commitableViewModel = null);
    }
}
