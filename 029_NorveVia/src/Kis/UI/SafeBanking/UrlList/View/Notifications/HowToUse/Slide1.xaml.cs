/*
 * Code-behind for a WPF user control that only loads its XAML layout.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.SafeBanking.UrlList.View.Notifications.HowToUse
{
    public partial class Slide1 : UserControl
    {
        public Slide1()
        {
            InitializeComponent();
        }
    }
}
