/*
 * Code-behind for the URL list page; the constructor only loads its XAML layout, nothing else.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.SafeBanking.UrlList.View
{
    public partial class SafeBankingUrlListPage : UserControl
    {
        public SafeBankingUrlListPage()
        {
            InitializeComponent();
        }
    }
}
