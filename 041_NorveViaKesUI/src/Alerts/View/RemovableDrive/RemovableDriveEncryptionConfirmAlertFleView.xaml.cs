/*
 * Code-behind for the file-level removable drive encryption confirmation alert. It binds to a view
 * model of the given base type, which is checked for null and set as the DataContext before the
 * XAML is initialized.
 */
using NorveVia.Kes.UI.Alerts.ViewModel.RemovableDrive;
using NorveVia.Kes.UI.Extensions;
using NorveVia.Platform.NativeInterop.Enums.KesEncryption;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Alerts;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kes.UI.Alerts.View.RemovableDrive;

/// <summary>
/// Interaction logic for RemovableDriveEncryptionConfirmAlertFleView.xaml
/// </summary>
public partial class RemovableDriveEncryptionConfirmAlertFleView : UserControl
{
    /// <summary>
    /// Any view model derived from this base class can be passed in.
    /// </summary>
    public RemovableDriveEncryptionConfirmAlertFleView(RemovableEncryptionConfirmFleAlertViewModelBase context)
    {
        context.ArgumentIsNotNull();

        DataContext = context;

        // ReSharper disable once VirtualMemberCallInConstructor
        InitializeComponent();
    }

}
