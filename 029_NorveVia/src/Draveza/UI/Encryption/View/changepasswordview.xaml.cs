/*
 * Code-behind for a user control that only loads its XAML markup.
 */
using System.Windows.Controls;


namespace NorveVia.Kis.UI.Encryption.View
{
    public partial class ChangePasswordView : UserControl
    {
        public ChangePasswordView()
        {
            InitializeComponent();
        }
    }
}
