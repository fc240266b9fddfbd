/*
 * Code-behind for a page deriving from ConfirmationSettingsControl; its constructor adds nothing
 * beyond loading its XAML layout.
 */
using System.Windows;

namespace NorveVia.Kes.UI.Settings.View.Protection.EnterpriseApplicationControl
{
    public partial class EnterpriseApplicationControlSettingsPage : NorveVia.Kis.UI.Settings.UserControls.ConfirmationSettingsControl
    {
        public EnterpriseApplicationControlSettingsPage() { InitializeComponent(); }
    }
}
