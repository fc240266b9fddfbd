/*
 * Code-behind for a XAML resource dictionary; the constructor does no setup of its own.
 */
using System.Windows;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.UserControls
{
    public partial class CompromisedAccountsSearchPanel : ResourceDictionary
    {
        public CompromisedAccountsSearchPanel()
        {
        }
    }
}
