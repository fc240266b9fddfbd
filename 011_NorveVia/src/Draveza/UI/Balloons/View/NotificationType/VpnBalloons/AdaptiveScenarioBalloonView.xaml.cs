using System.Windows.Controls;
using NorveVia.Kis.UI.Balloons.ViewModel.VpnBalloons;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.VpnBalloons
{
    /// <summary>
    /// Interaction logic for AdaptiveScenarioBalloonView.xaml
    /// </summary>
    public partial class AdaptiveScenarioBalloonView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AdaptiveScenarioBalloonView"/> class.
        /// </summary>
        /// <param name="context">ViewModel.</param>
        public AdaptiveScenarioBalloonView(AdaptiveScenarioBalloonViewModel context)
        {
            // The context is checked before InitializeComponent runs.
            Guard.ArgumentIsNotNull(context);
            this.InitializeComponent();
            // Assigned after loading the XAML so this context overrides any markup DataContext.
            // The adaptive scenario bindings all read from it.
            this.DataContext = context;
        }
    }
}
