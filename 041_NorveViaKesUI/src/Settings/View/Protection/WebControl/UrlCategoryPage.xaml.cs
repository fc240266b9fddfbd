/*
 * Code-behind for a ConfirmationSettingsControl page whose constructor only loads its XAML and
 * adds no logic of its own.
 */
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kes.UI.Settings.View.Protection.WebControl
{
    /// <summary>
    /// Логика взаимодействия для UrlCategoryPage.xaml
    /// </summary>
    public partial class UrlCategoryPage : ConfirmationSettingsControl
    {
        public UrlCategoryPage()
        {
            InitializeComponent();
        }
    }
}
