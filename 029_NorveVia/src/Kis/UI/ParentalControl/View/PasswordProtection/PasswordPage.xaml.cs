using System.Windows.Controls;

namespace NorveVia.Kis.UI.ParentalControl.View.PasswordProtection
{
    /// <summary>
    /// The parental control password page (its view model is PasswordProtectionPageViewModel). No
    /// layout of it is in the sources: the plainest page, a stand-in.
    /// </summary>
    public partial class PasswordPage : UserControl
    {
        public PasswordPage()
        {
            InitializeComponent();
        }
    }
}
