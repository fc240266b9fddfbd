/*
 * Code-behind for a WPF user control whose constructor only builds its XAML-defined content
 * through InitializeComponent.
 */
namespace NorveVia.Pure.RestoreTool.View.AddStorage
{
    /// <summary>
    /// Interaction logic for AddStorageSettingsView.xaml.
    /// </summary>
    public partial class AddStorageSettingsView : System.Windows.Controls.UserControl
    {
        public AddStorageSettingsView()
        {
            this.InitializeComponent();
        }
    }
}
