using System.Windows.Controls;

namespace NorveVia.Kis.UI.Ipm.PromoPageNotification.View
{
    /// <summary>
    /// The promo page a customized notification opens in the main window; its view model is
    /// CustomizedPromoPageNotificationViewModel.
    /// </summary>
    public partial class CustomizedPromoPageNotificationView : UserControl
    {
        public CustomizedPromoPageNotificationView()
        {
            InitializeComponent();
        }
    }
}
