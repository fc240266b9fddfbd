namespace NorveVia.Kis.UI.SafeBanking.UrlList.View.Pane;

using System.Windows.Controls;

/// <summary>
/// Interaction logic for ListFilled.xaml
/// </summary>
public partial class ListFilled : UserControl
{
    public ListFilled()
    {
        // Search, UrlList and UrlColumn fields stay null until this call returns.
        this.InitializeComponent();
    }
}
