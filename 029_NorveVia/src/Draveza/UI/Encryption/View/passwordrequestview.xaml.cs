/*
 * User control code-behind that only loads its XAML-defined content.
 */
using System.Windows.Controls;


namespace NorveVia.Kis.UI.Encryption.View
{
    public partial class PasswordRequestView : UserControl
    {
        public PasswordRequestView()
        {
            InitializeComponent();
        }
    }
}
