/*
 * Balloon view that validates its view model, builds its XAML content and sets the view model as
 * DataContext, in that order.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.Balloons.ViewModel.WifiBalloons;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.WifiBalloons
{
    /// <summary>
    /// Interaction logic for WifiBalloonView.xaml
    /// </summary>
    public partial class WifiBalloonView : UserControl
    {
        public WifiBalloonView(WifiBalloonViewModel context)
        {
            Guard.ArgumentIsNotNull(context);

            InitializeComponent();
            // The view model is held only through DataContext; the view keeps no field of its own.
            DataContext = context;
        }
    }
}
