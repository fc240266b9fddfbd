using System.Windows;

namespace NorveVia.Kis.UI.AboutWindow.View
{
    /// <summary>
    /// The about window, which the support launcher opens through the window launcher.
    /// </summary>
    public partial class AboutWindowView : Window
    {
        public AboutWindowView()
        {
            InitializeComponent();
        }
    }
}
