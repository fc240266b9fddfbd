/*
 * Partial WPF UserControl whose constructor does nothing but load its XAML-defined content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.PatchManagement.UpdateList.View.Notifications;

public partial class NoPermissionToUpdateNotification : UserControl
{
    public NoPermissionToUpdateNotification()
    {
        InitializeComponent();
    }
}
