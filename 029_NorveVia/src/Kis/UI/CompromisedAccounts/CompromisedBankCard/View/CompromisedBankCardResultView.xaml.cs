/*
 * Code-behind for the bank card result view; its constructor only loads the markup-defined layout
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.View
{
    /// <summary>
    /// Interaction logic for CompromisedBankCardResultView.xaml
    /// </summary>
    public partial class CompromisedBankCardResultView
    {
        public CompromisedBankCardResultView()
        {
            InitializeComponent();
        }
    }
}
