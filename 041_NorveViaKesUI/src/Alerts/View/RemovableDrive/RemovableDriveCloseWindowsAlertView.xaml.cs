/*
 * Code-behind for the alert asking the user to close windows on a removable drive. Its DataContext
 * is any view model derived from the given base class, set before InitializeComponent.
 */
using NorveVia.Kes.UI.Alerts.ViewModel.RemovableDrive;
using NorveVia.UI.Framework.Guards;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kes.UI.Alerts.View.RemovableDrive;

/// <summary>
/// Interaction logic for RemovableDriveCloseWindowsAlertView.xaml
/// </summary>
public partial class RemovableDriveCloseWindowsAlertView : UserControl
{
    public RemovableDriveCloseWindowsAlertView(RemovableDriveCloseWindowsAlertViewModelBase context)
    {
        context.ArgumentIsNotNull();

        DataContext = context;

        // ReSharper disable once VirtualMemberCallInConstructor
        InitializeComponent();
    }
}
