/*
 * Code-behind that sets a supplied view model as the view's data context, then loads the view's
 * markup.
 */
using System.Windows;
using System.Windows.Controls;

using NorveVia.Kes.UI.Alerts.ViewModel.FullDiskEncryption;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View.Kes.FullDiskEncryption;

/// <summary>
/// Логика взаимодействия для RebootConfirmAlertView.xaml
/// </summary>
public partial class RebootConfirmAlertView
{
    public RebootConfirmAlertView(RebootConfirmAlertViewModel viewModel)
    {
        Guard.ArgumentIsNotNull(viewModel, nameof(viewModel));
        // Set before InitializeComponent so that bindings created while the markup loads already
        // see the view model.
        DataContext = viewModel;
        InitializeComponent();
    }
}
