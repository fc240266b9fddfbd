/*
 * A call to deactivate, plus a parameterless Deactivated Action event for listeners.
 */
using System;

namespace NorveVia.Platform.UI.Shell.MainWindow.Services
{
    public interface IMainWindowViewProvider
    {
        void Deactivate();
        event Action Deactivated;
    }
}
