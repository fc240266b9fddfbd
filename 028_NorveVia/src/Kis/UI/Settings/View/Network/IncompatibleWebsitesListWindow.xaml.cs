using System.Windows;

namespace NorveVia.Kis.UI.Settings.View.Network
{
    public partial class IncompatibleWebsitesListWindow : Window
    {
        public IncompatibleWebsitesListWindow()
        {
            InitializeComponent();
        }
    }
}
