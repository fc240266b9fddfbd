/*
 * Code-behind for a WPF user control whose only logic is the constructor loading its XAML via
 * InitializeComponent.
 */
namespace NorveVia.Pure.RestoreTool.View.AddStorage
{
    /// <summary>
    /// Interaction logic for AddStorageSettingsNetwork.xaml
    /// </summary>
    public partial class AddStorageSettingsNetwork : System.Windows.Controls.UserControl
    {
        public AddStorageSettingsNetwork()
        {
            this.InitializeComponent();
        }
    }
}
