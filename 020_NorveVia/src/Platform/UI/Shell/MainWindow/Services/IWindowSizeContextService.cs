/*
 * Receives reports that the window was shown or resized, and can restore the window's original
 * size.
 */
namespace NorveVia.Platform.UI.Shell.MainWindow.Services
{
    public interface IWindowSizeContextService
    {
        void ResetOriginalSize();

        void ReportWindowSizeChanged(ActionType actionType);
    }
}
