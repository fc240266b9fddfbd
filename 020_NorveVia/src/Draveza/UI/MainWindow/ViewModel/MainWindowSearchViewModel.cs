using NorveVia.UI.Common;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.MainWindow.ViewModel
{
    /// <summary>
    /// Search field of the main window. The container activates and deactivates it together with
    /// the window; it is active only in between.
    /// </summary>
    public sealed class MainWindowSearchViewModel : BaseViewModel, IActivationAware
    {
        private bool _isActive;

        public void Activate()
        {
            _isActive = true;
        }

        public void Deactivate()
        {
            _isActive = false;
        }
    }
}
