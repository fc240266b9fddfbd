using NorveVia.Ksde.UI.Services.ViewNavigation;

namespace NorveVia.Ksde.UI.Ucp.View;

/// <summary>
/// Interaction logic for UcpLoginView.xaml
/// </summary>
public partial class UcpLoginView : INavigatableInBlockedMode
{
    /// <summary>
    /// This view can be navigated to while navigation is in blocked mode.
    /// </summary>
    public UcpLoginView()
    {
        InitializeComponent();
    }
}
