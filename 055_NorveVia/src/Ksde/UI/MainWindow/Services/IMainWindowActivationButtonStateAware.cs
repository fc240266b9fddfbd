/*
 * Exposes whether the main window's activation button is visible for the implementing view.
 */
namespace NorveVia.Ksde.UI.MainWindow.Services
{
    public interface IMainWindowActivationButtonStateAware
    {
        bool IsActivationButtonVisible { get; }
    }
}
