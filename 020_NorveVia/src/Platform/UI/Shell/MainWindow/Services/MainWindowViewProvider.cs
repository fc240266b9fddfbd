using System;

namespace NorveVia.Platform.UI.Shell.MainWindow.Services
{
    /// <summary>
    /// Tells those who follow the main window's view that the window was deactivated.
    /// </summary>
    public sealed class MainWindowViewProvider : IMainWindowViewProvider
    {
        public void Deactivate()
        {
            Deactivated?.Invoke();
        }

        public event Action Deactivated;
    }
}
