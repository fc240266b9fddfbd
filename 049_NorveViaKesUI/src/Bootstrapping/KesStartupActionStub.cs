/*
 * Implements the startup action as a no-op: both overloads report that no startup window is shown.
 */
using System.Threading.Tasks;
using NorveVia.Platform.UI.Shell.MainWindow.ViewModel;

namespace NorveVia.Kes.UI.Bootstrapping
{
    class KesStartupActionStub : IStartupAction
    {
        public bool ShowStartupWindow()
        {
            return false;
        }

        public bool ShowStartupWindow(out Task navigationTask)
        {
            // The task is already completed, so a caller that awaits navigation continues at once.
            navigationTask = Task.CompletedTask;
            return false;
        }        
    }
}
