using System.Windows.Controls;
using NorveVia.Kis.UI.Balloons.ViewModel.VpnBalloons;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.VpnBalloons
{
    /// <summary>
    /// Interaction logic for CannotStartKsdeBalloonView.xaml
    /// </summary>
    public partial class CannotStartKsdeBalloonView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CannotStartKsdeBalloonView"/> class.
        /// </summary>
        /// <param name="context">ViewModel.</param>
        public CannotStartKsdeBalloonView(CannotStartKsdeBalloonViewModel context)
        {
            // The context is checked before the XAML loads.
            Guard.ArgumentIsNotNull(context);

            this.InitializeComponent();
            // Set after InitializeComponent so this context replaces any DataContext declared in
            // the XAML. All bindings of the view resolve against it.
            this.DataContext = context;
        }
    }
}
