/*
 * Code-behind for a WPF user control whose constructor only loads its XAML-defined content through
 * InitializeComponent.
 */
namespace NorveVia.Pure.RestoreTool.View.AddStorage
{
    /// <summary>
    /// Interaction logic for AddStorageSettingsLocal.xaml
    /// </summary>
    public partial class AddStorageSettingsLocal : System.Windows.Controls.UserControl
    {
        public AddStorageSettingsLocal()
        {
            this.InitializeComponent();
        }
    }
}
