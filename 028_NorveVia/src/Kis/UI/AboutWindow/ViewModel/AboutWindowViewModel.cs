using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.AboutWindow.ViewModel
{
    /// <summary>
    /// The view model the Kis, Kes and Kart modules register with the about window. The window
    /// binds to nothing of it.
    /// </summary>
    public sealed class AboutWindowViewModel : BaseViewModel
    {
    }
}
