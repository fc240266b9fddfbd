/*
 * Code-behind for the edit-URL page; the constructor only loads its XAML layout, nothing else.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.SafeBanking.UrlList.View
{
    public partial class SafeBankingEditUrlPage : UserControl
    {
        public SafeBankingEditUrlPage()
        {
            InitializeComponent();
        }
    }
}
