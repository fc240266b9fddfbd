using System.Windows.Controls;

namespace NorveVia.Pure.RestoreTool.View.SelectRestoreFiles;

/// <summary>
/// Interaction logic for SelectRestoreFiles.xaml
/// </summary>
public partial class SelectRestoreFiles : UserControl
{
    /// <summary>
    /// InitializeComponent loads the XAML and must run before anything else here.
    /// </summary>
    public SelectRestoreFiles()
    {
        InitializeComponent();
    }
}
