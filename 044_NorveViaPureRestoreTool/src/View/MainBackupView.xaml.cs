/*
 * Code-behind for a user control whose constructor only loads its XAML layout.
 */
using System.Windows.Controls;

namespace NorveVia.Pure.RestoreTool.View;

/// <summary>
/// MainBackupView
/// </summary>
public partial class MainBackupView : UserControl
{
    public MainBackupView()
    {
        InitializeComponent();
    }
}
