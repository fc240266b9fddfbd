using System.Windows;

namespace NorveVia.Kis.UI.AboutWindow.View
{
    /// <summary>
    /// The about window, which the support launcher opens through the window launcher (the Kis, Kes and Kart
    /// modules register it, so it lies in the platform assembly).
    /// </summary>
    public partial class AboutWindowView : Window
    {
        public AboutWindowView()
        {
            InitializeComponent();
        }
    }
}
