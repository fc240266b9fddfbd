/*
 * Exposes whether the main window's navigation panel is visible for the implementing view.
 */
namespace NorveVia.Ksde.UI.MainWindow.Services
{
    public interface IMainWindowNavigationPanelStateAware
    {
        bool IsNavigationPanelVisible { get; }
    }
}
