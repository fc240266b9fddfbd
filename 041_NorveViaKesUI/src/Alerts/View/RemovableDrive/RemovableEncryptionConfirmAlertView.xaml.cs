/*
 * Code-behind for the removable drive encryption confirmation alert. This view only loads its
 * XAML.
 */
using NorveVia.Kes.UI.Alerts.RemovableDrive;
using NorveVia.Kes.UI.Alerts.ViewModel.RemovableDrive;
using NorveVia.Kes.UI.Services;
using NorveVia.Platform.NativeInterop.Enums.KesEncryption;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Presentation.UIExtension;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Alerts;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kes.UI.Alerts.View.RemovableDrive
{
    /// <summary>
    /// Interaction logic for RemovableEncryptionConfirmAlertView.xaml
    /// </summary>
    public partial class RemovableEncryptionConfirmAlertView : UserControl
    {
        /// <summary>
        /// No DataContext is set here, so unless the host sets one, the control inherits the
        /// DataContext of its parent element in WPF's usual way.
        /// </summary>
        public RemovableEncryptionConfirmAlertView()
        {
            // ReSharper disable once VirtualMemberCallInConstructor
            InitializeComponent();
        }
    }
}
