/*
 * Code-behind for a user control that loads its XAML and then sets the given
 * InternetTrafficSuspendedBalloonViewModel as its data context, without checking it for null.
 */
using NorveVia.Ksde.UI.Resources;
using System.Windows;
using System.Windows.Controls;
using NorveVia.Ksde.UI.Balloons.ViewModel;

namespace NorveVia.Ksde.UI.Balloons.View
{
    /// <summary>
    /// Interaction logic for InternetTrafficSuspendedBalloonView.xaml
    /// </summary>
    public partial class InternetTrafficSuspendedBalloonView : UserControl
    {
        public InternetTrafficSuspendedBalloonView(InternetTrafficSuspendedBalloonViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
