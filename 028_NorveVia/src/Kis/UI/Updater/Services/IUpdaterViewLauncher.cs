/*
 * Declares two parameterless calls that open the updater or its settings.
 */
namespace NorveVia.Kis.UI.Updater.Services
{
    public interface IUpdaterViewLauncher
    {
        void ShowUpdater();

        void ShowUpdaterSettings();
    }
}
