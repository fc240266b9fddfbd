/*
 * Code-behind for a user control that only loads its markup in the constructor and holds no logic.
 */
using System.Windows.Controls;

namespace NorveVia.Kes.UI.Settings.View.Protection.WebControl.CategoryFilter
{
    /// <summary>
    ///     Interaction logic for ContentCategoryPage.xaml
    /// </summary>
    public partial class ContentCategoryPage : UserControl
    {
        public ContentCategoryPage()
        {
            InitializeComponent();
        }
    }
}
