/*
 * Code-behind for the forced Kart migration alert. The view model is checked for null and set as
 * the DataContext before InitializeComponent, so bindings created from the XAML resolve against
 * it.
 */
using NorveVia.Kes.UI.Alerts.ViewModel.KartMigration;
using NorveVia.UI.Framework.Guards;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kes.UI.Alerts.View.KartMigration;

/// <summary>
/// Interaction logic for ForcedMigrationToKartAlertView.xaml
/// </summary>
public sealed partial class ForcedMigrationToKartAlertView : UserControl
{
    public ForcedMigrationToKartAlertView(ForcedMigrationToKartAlertViewModel alertViewModel)
    {
        DataContext = alertViewModel.EnsureArgumentIsNotNull();

        // ReSharper disable once VirtualMemberCallInConstructor
        InitializeComponent();
    }
}
