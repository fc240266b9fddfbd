using System.Windows.Controls;

namespace NorveVia.Pure.RestoreTool.View;

/// <summary>
/// Interaction logic for FileVersionsView.xaml
/// </summary>
public partial class FileVersionsView : UserControl
{
    /// <summary>
    /// InitializeComponent loads the XAML and must run first.
    /// </summary>
    public FileVersionsView()
    {
        InitializeComponent();
    }
}
