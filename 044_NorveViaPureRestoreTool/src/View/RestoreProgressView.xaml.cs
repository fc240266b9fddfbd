/*
 * Code-behind for a user control that only loads its XAML layout.
 */
using System.Windows.Controls;

namespace NorveVia.Pure.RestoreTool.View;

public partial class RestoreProgressView : UserControl
{
    public RestoreProgressView()
    {
        InitializeComponent();
    }
}
