/*
 * Code-behind for a WPF user control; its constructor just calls InitializeComponent to build the
 * XAML-declared content.
 */
namespace NorveVia.Pure.RestoreTool.View.AddStorage
{
    /// <summary>
    /// Interaction logic for AddStorageSettingsRemovable.xaml
    /// </summary>
    public partial class AddStorageSettingsRemovable : System.Windows.Controls.UserControl
    {
        public AddStorageSettingsRemovable()
        {
            this.InitializeComponent();
        }
    }
}
