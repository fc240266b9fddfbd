/*
 * Exposes whether the main window's header panel is visible for the implementing view.
 */
namespace NorveVia.Ksde.UI.MainWindow.Services
{
    public interface IMainWindowHeaderPanelStateAware
    {
        bool IsHeaderPanelVisible { get; }
    }
}
