namespace NorveVia.Kis.UI.SafeBanking.UrlList.View.Pane;

using System.Windows.Controls;

/// <summary>
/// Interaction logic for ListEmpty.xaml
/// </summary>
public partial class ListEmpty : UserControl
{
    public ListEmpty()
    {
        // Builds the pane from ListEmpty.xaml; skipping it leaves the control blank.
        this.InitializeComponent();
    }
}
