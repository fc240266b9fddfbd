namespace NorveVia.Ksde.UI.Ucp.View;

/// <summary>
/// Interaction logic for UcpRegistrationFormUserRegionView.xaml
/// </summary>
public partial class UcpRegistrationFormUserRegionView
{
    public UcpRegistrationFormUserRegionView()
    {
        InitializeComponent();
    }
}
