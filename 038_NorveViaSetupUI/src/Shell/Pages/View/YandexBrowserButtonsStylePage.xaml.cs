/*
 * Code-behind for the buttons-style browser offer page; it only loads its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Setup.UI.Shell.Pages.View
{
    public partial class YandexBrowserButtonsStylePage : UserControl
    {
        public YandexBrowserButtonsStylePage()
        {
            InitializeComponent();
        }
    }
}
