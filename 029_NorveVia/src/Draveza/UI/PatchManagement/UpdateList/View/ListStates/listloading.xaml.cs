/*
 * Partial WPF UserControl whose constructor only loads its XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.PatchManagement.UpdateList.View.ListStates;

public partial class ListLoading : UserControl
{
    public ListLoading()
    {
        InitializeComponent();
    }
}
