/*
 * Partial WPF UserControl whose constructor only loads its XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.PatchManagement.UpdateList.View.ListItemStates;

public partial class InstallTimeout : UserControl
{
    public InstallTimeout()
    {
        InitializeComponent();
    }
}
