namespace NorveVia.Kis.UI.SafeBanking.UrlList.View.Pane;

using System.Windows.Controls;

/// <summary>
/// Interaction logic for SafeBankingDisabled.xaml
/// </summary>
public partial class SafeBankingDisabled : UserControl
{
    public SafeBankingDisabled()
    {
        // Builds the pane from SafeBankingDisabled.xaml; without it nothing is shown.
        this.InitializeComponent();
    }
}
