/*
 * Partial WPF UserControl whose constructor does nothing except load its XAML-defined content by
 * calling InitializeComponent.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.PatchManagement.UpdateList.View.Notifications;

public partial class TerminateSelfBlockingApplicationNotification : UserControl
{
    public TerminateSelfBlockingApplicationNotification()
    {
        InitializeComponent();
    }
}
