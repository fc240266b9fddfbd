using System.Windows;

namespace NorveVia.Kis.UI.Settings.View.Network
{
    public partial class DomainExcludesWindow : Window
    {
        public DomainExcludesWindow()
        {
            InitializeComponent();
        }
    }
}
