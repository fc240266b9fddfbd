using NorveVia.Ksde.UI.Services.ViewNavigation;

namespace NorveVia.Ksde.UI.Ucp.View;

/// <summary>
/// Interaction logic for UcpSuccessView.xaml
/// </summary>
public partial class UcpSuccessView : INavigatableInBlockedMode
{
    /// <summary>
    /// This view can be navigated to while navigation is in blocked mode.
    /// </summary>
    public UcpSuccessView()
    {
        InitializeComponent();
    }
}
