/*
 * Window events passed to ReportWindowSizeChanged: the window was shown or its size changed.
 */
namespace NorveVia.Platform.UI.Shell.MainWindow.Services
{
    public enum ActionType
    {
        Shown,
        SizeChanged,
    }
}
