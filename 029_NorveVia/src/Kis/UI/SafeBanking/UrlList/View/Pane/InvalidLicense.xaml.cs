namespace NorveVia.Kis.UI.SafeBanking.UrlList.View.Pane;

using System.Windows.Controls;

/// <summary>
/// Interaction logic for InvalidLicense.xaml
/// </summary>
public partial class InvalidLicense : UserControl
{
    public InvalidLicense()
    {
        // Loads InvalidLicense.xaml, so markup added there appears only after this call.
        this.InitializeComponent();
    }
}
