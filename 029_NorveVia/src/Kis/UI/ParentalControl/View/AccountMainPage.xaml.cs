/*
 * Code-behind for the account main page, whose construction only loads the control's XAML markup.
 */
using System.Windows.Controls;
using System.Windows.Markup;

namespace NorveVia.Kis.UI.ParentalControl.View
{
    public partial class AccountMainPage : UserControl
    {
        public AccountMainPage()
        {
            InitializeComponent();
        }
    }
}
