using System.Windows.Controls;

namespace NorveVia.Kis.UI.Ipm.Marketplace.View
{
    /// <summary>
    /// The marketplace page of the main window (the launcher's ShowMarketplace navigates to it).
    /// </summary>
    public partial class MarketplacePage : UserControl
    {
        public MarketplacePage()
        {
            InitializeComponent();
        }
    }
}
