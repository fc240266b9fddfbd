/*
 * Code-behind for the account item control, which only loads its XAML markup when constructed.
 */
using System.Windows.Controls;
using System.Windows.Markup;

namespace NorveVia.Kis.UI.ParentalControl.View
{
    public partial class AccountItem : UserControl
    {
        public AccountItem()
        {
            InitializeComponent();
        }
    }
}
