/*
 * A WPF user control that spells out the full System.Windows.Controls.UserControl path, the same
 * type the using directive brings in, and only loads its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Platform.UI.Settings.View.Protection.WebAntivirus
{
    /// <summary>
    /// Interaction logic for WebAntivirusWebCategoriesPage.xaml
    /// </summary>
    public partial class WebAntivirusWebCategoriesPage : System.Windows.Controls.UserControl
    {
        public WebAntivirusWebCategoriesPage()
        {
            // Loads the markup.
            InitializeComponent();
        }
    }
}
