/*
 * Code-behind for a settings page that derives from ConfirmationSettingsControl and only loads its
 * XAML.
 */
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kes.UI.Settings.View.Additional.Ksn
{
    public partial class KesKsnSettingsPage : ConfirmationSettingsControl
    {
        #region Constructors / Destructors

        public KesKsnSettingsPage()
        {
            InitializeComponent();
        }

        #endregion
    }
}
