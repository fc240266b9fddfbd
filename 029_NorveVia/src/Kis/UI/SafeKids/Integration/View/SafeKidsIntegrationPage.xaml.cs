/*
 * Code-behind for the Safe Kids integration page. It passes its own instance to ViewFocusService
 * on Activate and on Deactivate.
 */
using NorveVia.UI.Common;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.SafeKids.Integration.View;

/// <summary>
/// Interaction logic for SafeKidsIntegrationPage.xaml
/// </summary>
public partial class SafeKidsIntegrationPage : UserControl, IActivationAware {
    private readonly ViewFocusService _viewFocusService;

    public SafeKidsIntegrationPage(ViewFocusService viewFocusService) {
        // The check runs before the field is assigned and before InitializeComponent.
        Guard.ArgumentIsNotNull(viewFocusService);

        _viewFocusService = viewFocusService;
        InitializeComponent();
    }

    public void Activate() {
        _viewFocusService.Activate(this);
    }

    public void Deactivate() {
        _viewFocusService.Deactivate(this);
    }
}
