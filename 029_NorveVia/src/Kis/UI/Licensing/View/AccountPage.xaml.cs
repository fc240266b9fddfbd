using System.Windows.Controls;

namespace NorveVia.Kis.UI.Licensing.View
{
    public partial class AccountPage : UserControl
    {
        public AccountPage()
        {
            this.InitializeComponent();
        }
    }
}
