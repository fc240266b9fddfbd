namespace NorveVia.Garratra.UI.Ucp.View;

public partial class UcpRegistrationFormRegionListView
{
    public UcpRegistrationFormRegionListView()
    {
        InitializeComponent();
    }
}
