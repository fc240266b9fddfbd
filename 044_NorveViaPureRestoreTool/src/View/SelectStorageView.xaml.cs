/*
 * Code-behind for a user control whose constructor only loads its XAML-defined layout.
 */
using System.Windows.Controls;

namespace NorveVia.Pure.RestoreTool.View;

/// <summary>
/// SelectStorageView
/// </summary>
public partial class SelectStorageView : UserControl
{
    public SelectStorageView()
    {
        InitializeComponent();
    }
}
