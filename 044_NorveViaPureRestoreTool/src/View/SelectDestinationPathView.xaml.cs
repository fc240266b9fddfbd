using System.Windows.Controls;

namespace NorveVia.Pure.RestoreTool.View;

/// <summary>
/// Interaction logic for SelectDestinationPathView.xaml
/// </summary>
public partial class SelectDestinationPathView : UserControl
{
    /// <summary>
    /// InitializeComponent loads the XAML and must run before anything else here.
    /// </summary>
    public SelectDestinationPathView()
    {
        InitializeComponent();
    }
}
