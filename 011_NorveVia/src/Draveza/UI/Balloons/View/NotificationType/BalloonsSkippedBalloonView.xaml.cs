/*
 * Code-behind for a balloon view: it checks its view model with Guard.ArgumentIsNotNull, loads the
 * XAML-defined layout, and then sets the view model as DataContext.
 */
using NorveVia.Kis.UI.Balloons.ViewModel;
using NorveVia.UI.Framework.Guards;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType
{
    public partial class BalloonsSkippedBalloonView
    {
        public BalloonsSkippedBalloonView(BalloonsSkippedBalloonViewModel context)
        {
            Guard.ArgumentIsNotNull(context, nameof(context));

            InitializeComponent();

            DataContext = context;
        }
    }
}
