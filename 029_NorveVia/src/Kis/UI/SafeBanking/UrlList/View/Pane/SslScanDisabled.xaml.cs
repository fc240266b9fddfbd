namespace NorveVia.Kis.UI.SafeBanking.UrlList.View.Pane;

using System.Windows.Controls;

/// <summary>
/// Interaction logic for SslScanDisabled.xaml
/// </summary>
public partial class SslScanDisabled : UserControl
{
    public SslScanDisabled()
    {
        // Builds the pane from SslScanDisabled.xaml; skipping it leaves it blank.
        this.InitializeComponent();
    }
}
