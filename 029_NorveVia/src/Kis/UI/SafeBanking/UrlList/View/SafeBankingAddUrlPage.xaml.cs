/*
 * Code-behind for the add-URL page; the constructor only loads its XAML layout.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.SafeBanking.UrlList.View
{
    public partial class SafeBankingAddUrlPage : UserControl
    {
        public SafeBankingAddUrlPage()
        {
            InitializeComponent();
        }
    }
}
