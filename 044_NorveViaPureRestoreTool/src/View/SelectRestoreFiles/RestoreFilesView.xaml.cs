using System.Windows.Controls;

namespace NorveVia.Pure.RestoreTool.View.SelectRestoreFiles;

/// <summary>
/// Interaction logic for RestoreFilesView.xaml
/// </summary>
public partial class RestoreFilesView : UserControl
{
    /// <summary>
    /// InitializeComponent loads the XAML and must run before anything else here.
    /// </summary>
    public RestoreFilesView()
    {
        InitializeComponent();
    }
}
