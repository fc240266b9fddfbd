/*
 * Code-behind for a user control whose constructor only loads the layout defined in its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Pure.RestoreTool.View.SelectRestoreFiles;

/// <summary>
/// RestoreFilesExplorer
/// </summary>
public partial class RestoreFilesExplorer : UserControl
{
    public RestoreFilesExplorer()
    {
        InitializeComponent();
    }
}
