using System.Windows.Controls;

namespace NorveVia.Pure.RestoreTool.View.SelectRestoreFiles;

/// <summary>
/// Interaction logic for RestoreFilesList.xaml
/// </summary>
public partial class RestoreFilesList : UserControl
{
    /// <summary>
    /// InitializeComponent loads the XAML and must run before anything else here.
    /// </summary>
    public RestoreFilesList()
    {
        InitializeComponent();
    }
}
