/*
 * Code-behind for the bank card check view; its constructor only loads the markup-defined layout
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.View
{
    /// <summary>
    /// Interaction logic for CompromisedBankCardCheckView.xaml
    /// </summary>
    public partial class CompromisedBankCardCheckView
    {
        public CompromisedBankCardCheckView()
        {
            InitializeComponent();
        }
    }
}
