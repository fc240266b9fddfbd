/*
 * Code-behind for the bank card welcome view; its constructor only loads the markup-defined layout
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.View
{
    /// <summary>
    /// Interaction logic for CompromisedBankCardWelcomeView.xaml
    /// </summary>
    public partial class CompromisedBankCardWelcomeView
    {
        public CompromisedBankCardWelcomeView()
        {
            InitializeComponent();
        }
    }
}
