/*
 * Balloon view that checks its view model for null, builds its XAML content and then binds the
 * view model as its DataContext.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Balloons.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType
{
    /// <summary>
    /// Interaction logic for TraceWarningBalloonView.xaml
    /// </summary>
    public partial class TraceWarningBalloonView : UserControl
    {
        public TraceWarningBalloonView(TraceWarningBalloonViewModel context)
        {
            Guard.ArgumentIsNotNull(context);

            this.InitializeComponent();
            // Bindings declared in the XAML read from this view model.
            this.DataContext = context;
        }
    }
}
