/*
 * Partial WPF UserControl; its constructor does nothing beyond loading the XAML via
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.PatchManagement.UpdateList.View.ListItemStates;

public partial class OnlyUserCanInstall : UserControl
{
    public OnlyUserCanInstall()
    {
        InitializeComponent();
    }
}
