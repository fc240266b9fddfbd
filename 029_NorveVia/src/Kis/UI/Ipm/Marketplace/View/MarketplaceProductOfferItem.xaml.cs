using System.Windows.Controls;

namespace NorveVia.Kis.UI.Ipm.Marketplace.View
{
    /// <summary>
    /// One marketplace product offer, as the offer details page shows it.
    /// </summary>
    public partial class MarketplaceProductOfferItem : UserControl
    {
        public MarketplaceProductOfferItem()
        {
            InitializeComponent();
        }
    }
}
