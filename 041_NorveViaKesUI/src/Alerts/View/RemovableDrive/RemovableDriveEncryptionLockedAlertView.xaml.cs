/*
 * Code-behind for the alert shown when an encrypted removable drive is locked. It takes any view
 * model derived from the given base class as its DataContext, after a null check.
 */
using NorveVia.Kes.UI.Alerts.ViewModel.RemovableDrive;
using NorveVia.UI.Framework.Guards;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kes.UI.Alerts.View.RemovableDrive;

/// <summary>
/// Interaction logic for RemovableDriveEncryptionLockedAlertView.xaml
/// </summary>
public partial class RemovableDriveEncryptionLockedAlertView : UserControl
{
    public RemovableDriveEncryptionLockedAlertView(RemovableDriveEncryptionLockedAlertViewModelBase context)
    {
        context.ArgumentIsNotNull();

        DataContext = context;

        // ReSharper disable once VirtualMemberCallInConstructor
        InitializeComponent();
    }
}
