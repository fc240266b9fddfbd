/*
 * Code-behind for the list error view; it only loads its markup.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.View
{
    public partial class ListErrorView : UserControl
    {
        public ListErrorView()
        {
            InitializeComponent();
        }
    }
}
