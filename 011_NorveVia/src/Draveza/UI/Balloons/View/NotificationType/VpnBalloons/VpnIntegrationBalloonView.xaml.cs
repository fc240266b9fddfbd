using System.Windows.Controls;
using NorveVia.Kis.UI.Balloons.ViewModel.VpnBalloons;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.VpnBalloons
{
    /// <summary>
    /// Interaction logic for VpnIntegrationBalloonView.xaml
    /// </summary>
    public partial class VpnIntegrationBalloonView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VpnIntegrationBalloonView"/> class.
        /// </summary>
        /// <param name="context">ViewModel.</param>
        public VpnIntegrationBalloonView(VpnIntegrationBalloonViewModel context)
        {
            // The context is checked before InitializeComponent runs.
            Guard.ArgumentIsNotNull(context);
            this.InitializeComponent();
            // Assigned last so the injected context overrides any DataContext from the XAML. The
            // VPN integration bindings resolve against it.
            this.DataContext = context;
        }
    }
}
