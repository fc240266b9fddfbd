using System.Windows.Controls;

namespace NorveVia.Pure.RestoreTool.View.SelectRestoreFiles;

/// <summary>
/// Interaction logic for RestoreFilesExplorerTree.xaml
/// </summary>
public partial class RestoreFilesExplorerTree : UserControl
{
    /// <summary>
    /// InitializeComponent loads the XAML and must run before anything else here.
    /// </summary>
    public RestoreFilesExplorerTree()
    {
        InitializeComponent();
    }
}
