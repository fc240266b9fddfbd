/*
 * Code-behind for the checkboxes-style browser offer page; it only loads its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Setup.UI.Shell.Pages.View
{
    public partial class YandexBrowserCheckboxesStylePage : UserControl
    {
        public YandexBrowserCheckboxesStylePage()
        {
            InitializeComponent();
        }
    }
}
