/*
 * Code-behind for a ConfirmationSettingsControl view whose constructor does nothing beyond loading
 * its XAML markup.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Settings.UserControls;


namespace NorveVia.Kes.UI.Settings.View.Protection.DeviceControl.AntiBridging
{
    public partial class AntiBridgingView : ConfirmationSettingsControl
    {
        public AntiBridgingView()
        {
            this.InitializeComponent();
        }
    }
}
