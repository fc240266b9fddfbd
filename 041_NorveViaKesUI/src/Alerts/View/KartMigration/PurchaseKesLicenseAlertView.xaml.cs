/*
 * Code-behind for the alert that asks the user to buy a KES license. The view model is checked for
 * null and becomes the DataContext before InitializeComponent runs.
 */
using NorveVia.Kes.UI.Alerts.ViewModel.KartMigration;
using NorveVia.Kes.UI.Windows;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Presentation.Key;
using NorveVia.UI.Platform.Services.Key;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kes.UI.Alerts.View.KartMigration;

/// <summary>
/// Interaction logic for PurchaseKesLicenseAlertView.xaml
/// </summary>
public sealed partial class PurchaseKesLicenseAlertView : UserControl
{
    public PurchaseKesLicenseAlertView(PurchaseKesLicenseAlertViewModel alertViewModel)
    {
        // The guard's result is assigned directly, so a null view model stops construction before
        // any XAML is loaded.
        DataContext = alertViewModel.EnsureArgumentIsNotNull();

        // ReSharper disable once VirtualMemberCallInConstructor
        InitializeComponent();
    }
}
