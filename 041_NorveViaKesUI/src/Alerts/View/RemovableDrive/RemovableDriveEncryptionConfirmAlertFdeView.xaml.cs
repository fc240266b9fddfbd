/*
 * Code-behind for the full-disk removable drive encryption confirmation alert. It binds to a view
 * model of the given base type, which is checked for null and set as the DataContext before
 * InitializeComponent.
 */
using NorveVia.Kes.UI.Alerts.ViewModel.RemovableDrive;
using NorveVia.Kes.UI.Extensions;
using NorveVia.Platform.NativeInterop.Enums.KesEncryption;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Presentation.UIExtension;
using NorveVia.UI.Platform.Services.Alerts;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kes.UI.Alerts.View.RemovableDrive;

/// <summary>
/// Interaction logic for RemovableDriveEncryptionConfirmAlertFdeView.xaml
/// </summary>
public partial class RemovableDriveEncryptionConfirmAlertFdeView : UserControl
{
    /// <summary>
    /// Taking the base type lets any derived confirmation view model drive the same view.
    /// </summary>
    public RemovableDriveEncryptionConfirmAlertFdeView(RemovableEncryptionConfirmFdeAlertViewModelBase context)
    {
        context.ArgumentIsNotNull();

        DataContext = context;

        // ReSharper disable once VirtualMemberCallInConstructor
        InitializeComponent();
    }
}
