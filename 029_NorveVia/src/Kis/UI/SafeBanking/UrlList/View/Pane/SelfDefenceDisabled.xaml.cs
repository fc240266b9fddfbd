namespace NorveVia.Kis.UI.SafeBanking.UrlList.View.Pane;

using System.Windows.Controls;

/// <summary>
/// Interaction logic for SelfDefenceDisabled.xaml
/// </summary>
public partial class SelfDefenceDisabled : UserControl
{
    public SelfDefenceDisabled()
    {
        // Loads SelfDefenceDisabled.xaml, so markup added there appears only after this.
        this.InitializeComponent();
    }
}
