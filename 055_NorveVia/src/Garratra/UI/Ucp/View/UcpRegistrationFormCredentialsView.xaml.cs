namespace NorveVia.Ksde.UI.Ucp.View;

/// <summary>
/// Interaction logic for UcpRegistrationFormCredentialsView.xaml
/// </summary>
public partial class UcpRegistrationFormCredentialsView
{
    public UcpRegistrationFormCredentialsView()
    {
        InitializeComponent();
    }
}
