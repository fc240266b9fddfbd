/*
 * Code-behind for a WPF user control whose constructor only builds its XAML-defined content.
 */
using System.Windows.Controls;

namespace NorveVia.Setup.UI.Shell.Pages.View
{
    public partial class AtomBrowserButtonsStylePage : UserControl
    {
        public AtomBrowserButtonsStylePage()
        {
            InitializeComponent();
        }
    }
}
