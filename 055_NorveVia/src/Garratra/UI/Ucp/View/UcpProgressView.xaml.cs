namespace NorveVia.Ksde.UI.Ucp.View;

/// <summary>
/// Interaction logic for UcpProgressView.xaml
/// </summary>
public partial class UcpProgressView
{
    public UcpProgressView()
    {
        InitializeComponent();
    }
}
