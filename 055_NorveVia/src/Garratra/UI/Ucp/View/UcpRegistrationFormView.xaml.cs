namespace NorveVia.Garratra.UI.Ucp.View;

public partial class UcpRegistrationFormView
{
    public UcpRegistrationFormView()
    {
        InitializeComponent();
    }
}
