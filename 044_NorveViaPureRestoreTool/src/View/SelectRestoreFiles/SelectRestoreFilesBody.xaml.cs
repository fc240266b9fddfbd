/*
 * Code-behind for a WPF user control whose constructor only builds its XAML content via
 * InitializeComponent.
 */
namespace NorveVia.Pure.RestoreTool.View.SelectRestoreFiles
{
    /// <summary>
    /// Interaction logic for SelectRestoreFilesBody.xaml
    /// </summary>
    public partial class SelectRestoreFilesBody : System.Windows.Controls.UserControl
    {
        public SelectRestoreFilesBody()
        {
            this.InitializeComponent();
        }
    }
}
