/*
 * Binds a detached-from-license alert to its view model, which must not be null and is set before
 * InitializeComponent runs.
 */
using System.Windows.Controls;
using NorveVia.Ksde.UI.Alerts.ViewModel.License;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Alerts.View;

public partial class DetachedFromLicenseAlertView : UserControl
{
    public DetachedFromLicenseAlertView(DetachedFromLicenseAlertViewModel viewModel)
    {
        Guard.ArgumentIsNotNull(viewModel);

        DataContext = viewModel;

        InitializeComponent();
    }
}
