/*
 * Window whose constructor only loads its XAML-defined content through InitializeComponent.
 */
using System.Windows;

namespace NorveVia.Kis.UI.CheckHosts.View
{
    public partial class CheckHostsWindow : Window
    {
        public CheckHostsWindow()
        {
            InitializeComponent();
        }
    }
}
