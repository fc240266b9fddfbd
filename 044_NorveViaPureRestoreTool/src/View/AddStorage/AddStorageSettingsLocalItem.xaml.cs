/*
 * Code-behind for a WPF user control; the constructor does nothing beyond loading the control's
 * XAML through InitializeComponent.
 */
namespace NorveVia.Pure.RestoreTool.View.AddStorage
{
    /// <summary>
    /// Interaction logic for AddStorageSettingsLocaltem.xaml
    /// </summary>
    public partial class AddStorageSettingsLocalItem : System.Windows.Controls.UserControl
    {
        public AddStorageSettingsLocalItem()
        {
            this.InitializeComponent();
        }
    }
}
