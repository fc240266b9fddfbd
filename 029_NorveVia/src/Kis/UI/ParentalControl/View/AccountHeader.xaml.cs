/*
 * Code-behind for a user control whose constructor only loads its XAML-defined content.
 */
using System.Windows.Controls;
using System.Windows.Markup;

namespace NorveVia.Kis.UI.ParentalControl.View
{
    public partial class AccountHeader : UserControl
    {
        public AccountHeader()
        {
            InitializeComponent();
        }
    }
}
