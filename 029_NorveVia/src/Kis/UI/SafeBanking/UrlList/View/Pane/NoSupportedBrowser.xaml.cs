namespace NorveVia.Kis.UI.SafeBanking.UrlList.View.Pane;

using System.Windows.Controls;

/// <summary>
/// Interaction logic for NoSupportedBrowser.xaml
/// </summary>
public partial class NoSupportedBrowser : UserControl
{
    public NoSupportedBrowser()
    {
        // Loads NoSupportedBrowser.xaml; markup placed there has no effect without this.
        this.InitializeComponent();
    }
}
