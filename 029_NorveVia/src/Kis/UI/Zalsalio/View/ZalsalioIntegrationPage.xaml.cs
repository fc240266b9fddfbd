/*
 * WPF user control that hands its own instance to an injected focus service whenever it is
 * activated or deactivated, letting that service act on this view.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Zalsalio.View;

/// <summary>
/// Interaction logic for ZalsalioIntegrationPage.xaml
/// </summary>
public sealed partial class ZalsalioIntegrationPage : UserControl, IActivationAware
{
    private readonly ViewFocusService _viewFocusService;

    public ZalsalioIntegrationPage(ViewFocusService viewFocusService)
    {
        // Checked before the field is set and the XAML is loaded.
        Guard.ArgumentIsNotNull(viewFocusService);

        _viewFocusService = viewFocusService;

        InitializeComponent();
    }

    public void Activate()
    {
        _viewFocusService.Activate(this);
    }

    public void Deactivate()
    {
        // Passes the same instance as Activate.
        _viewFocusService.Deactivate(this);
    }
}
