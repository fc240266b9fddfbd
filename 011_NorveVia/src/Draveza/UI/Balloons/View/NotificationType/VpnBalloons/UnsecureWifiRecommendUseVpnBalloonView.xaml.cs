using System.Windows.Controls;
using NorveVia.Kis.UI.Balloons.ViewModel.VpnBalloons;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.VpnBalloons
{
    /// <summary>
    /// Interaction logic for UnsecureWifiRecommendUseVpnBalloonView.xaml
    /// </summary>
    public partial class UnsecureWifiRecommendUseVpnBalloonView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UnsecureWifiRecommendUseVpnBalloonView"/> class.
        /// </summary>
        /// <param name="context">ViewModel of unsecure wifi notification VPN usage.</param>
        public UnsecureWifiRecommendUseVpnBalloonView(UnsecureWifiRecommendUseVpnBalloonViewModel context)
        {
            // The context is checked before the view is built.
            Guard.ArgumentIsNotNull(context);

            this.InitializeComponent();
            // Set after InitializeComponent because loading the XAML would overwrite an earlier
            // DataContext if the markup declares one. The VPN usage bindings read from this
            // instance.
            this.DataContext = context;
        }
    }
}
