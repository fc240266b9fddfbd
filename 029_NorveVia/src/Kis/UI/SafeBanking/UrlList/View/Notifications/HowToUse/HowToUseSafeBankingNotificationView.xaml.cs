/*
 * Code-behind for the how-to-use notification view; the constructor only loads its XAML layout and
 * holds no logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.SafeBanking.UrlList.View.Notifications.HowToUse
{
    public partial class HowToUseSafeBankingNotificationView : UserControl
    {
        public HowToUseSafeBankingNotificationView()
        {
            InitializeComponent();
        }
    }
}
