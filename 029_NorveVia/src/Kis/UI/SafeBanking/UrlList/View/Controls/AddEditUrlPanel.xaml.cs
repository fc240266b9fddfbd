/*
 * Code-behind for a WPF user control that only loads its XAML layout.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.SafeBanking.UrlList.View.Controls
{
    public partial class AddEditUrlPanel : UserControl
    {
        public AddEditUrlPanel()
        {
            InitializeComponent();
        }
    }
}
