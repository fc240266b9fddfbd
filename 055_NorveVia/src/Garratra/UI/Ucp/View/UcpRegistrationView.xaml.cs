using NorveVia.Ksde.UI.Services.ViewNavigation;

namespace NorveVia.Ksde.UI.Ucp.View;

/// <summary>
/// Interaction logic for UcpRegistrationView.xaml
/// </summary>
public partial class UcpRegistrationView : INavigatableInBlockedMode
{
    /// <summary>
    /// This view can be navigated to while navigation is in blocked mode.
    /// </summary>
    public UcpRegistrationView()
    {
        InitializeComponent();
    }
}
