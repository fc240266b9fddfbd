/*
 * Code-behind for a WPF user control whose constructor only loads its XAML layout.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.WebBrowser.View
{
    public partial class BrowserWarmupPage : UserControl
    {
        public BrowserWarmupPage()
        {
            InitializeComponent();
        }
    }
}
