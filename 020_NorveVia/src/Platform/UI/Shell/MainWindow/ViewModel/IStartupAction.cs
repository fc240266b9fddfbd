/*
 * Shows the startup window and returns a bool; the out overload also returns the navigation Task.
 */
using System.Threading.Tasks;

namespace NorveVia.Platform.UI.Shell.MainWindow.ViewModel
{
    public interface IStartupAction
    {
        bool ShowStartupWindow();
        
        bool ShowStartupWindow(out Task navigationTask);
    }
}
