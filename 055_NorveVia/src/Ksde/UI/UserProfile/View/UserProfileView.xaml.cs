using System.Windows.Controls;

namespace NorveVia.Ksde.UI.UserProfile.View
{
    /// <summary>
    /// The user profile page of the main window, which the profile navigation item and the view
    /// launcher show.
    /// </summary>
    public partial class UserProfileView : UserControl
    {
        public UserProfileView()
        {
            InitializeComponent();
        }
    }
}
