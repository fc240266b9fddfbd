using System.Windows;

namespace NorveVia.Kis.UI.Settings.View.Network
{
    public partial class SslExcludesWindow : Window
    {
        public SslExcludesWindow()
        {
            InitializeComponent();
        }
    }
}
