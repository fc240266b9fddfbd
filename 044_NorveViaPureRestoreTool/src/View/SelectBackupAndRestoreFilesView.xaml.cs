using System.Windows.Controls;

namespace NorveVia.Pure.RestoreTool.View;

/// <summary>
/// Interaction logic for SelectBackupAndRestoreFilesView.xaml
/// </summary>
public partial class SelectBackupAndRestoreFilesView : UserControl
{
    /// <summary>
    /// InitializeComponent loads the XAML and must run before anything else here.
    /// </summary>
    public SelectBackupAndRestoreFilesView()
    {
        InitializeComponent();
    }
}
