/*
 * Code-behind for a tile user control whose constructor only loads the markup-defined content via
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.PremiumServices.Tiles
{
    /// <summary>
    ///     Interaction logic for CompromisedBankCardTile.xaml
    /// </summary>
    public partial class CompromisedBankCardTile : UserControl
    {
        public CompromisedBankCardTile()
        {
            InitializeComponent();
        }
    }
}
