using System.Windows.Controls;

namespace NorveVia.Pure.RestoreTool.View.SelectRestoreFiles;

/// <summary>
/// Interaction logic for RestoreFilesExplorerList.xaml
/// </summary>
public partial class RestoreFilesExplorerList : UserControl
{
    /// <summary>
    /// InitializeComponent loads the XAML and must run before anything else here.
    /// </summary>
    public RestoreFilesExplorerList()
    {
        InitializeComponent();
    }
}
