/*
 * Balloon view that takes its view model in the constructor, rejects null through the guard before
 * any controls are built, then makes it the DataContext for the XAML bindings.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.Balloons.ViewModel.VpnBalloons;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.VpnBalloons
{
    /// <summary>
    /// Interaction logic for UnsecureWifiRecommendEnableVpnBalloonView.xaml
    /// </summary>
    public partial class UnsecureWifiRecommendEnableVpnBalloonView : UserControl
    {
        public UnsecureWifiRecommendEnableVpnBalloonView(UnsecureWifiRecommendEnableVpnBalloonViewModel context)
        {
            Guard.ArgumentIsNotNull(context);
            InitializeComponent();

            DataContext = context;
        }
    }
}
