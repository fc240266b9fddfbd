/*
 * Code-behind for a user control whose content comes only from its XAML markup.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Ipm.Marketplace.View
{
    public partial class MarketplaceProductOfferDetailsPage : UserControl
    {
        public MarketplaceProductOfferDetailsPage()
        {
            InitializeComponent();
        }
    }
}
