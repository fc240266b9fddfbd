/*
 * Code-behind for a user control that loads its XAML and then sets the given
 * CannotEstablishVpnConnectionViewModel as its data context, without a null check.
 */
using NorveVia.Ksde.UI.Resources;
using System.Windows.Controls;
using NorveVia.Ksde.UI.Balloons.ViewModel;

namespace NorveVia.Ksde.UI.Balloons.View
{
    /// <summary>
    /// Interaction logic for CannotEstablishVpnConnectionView.xaml
    /// </summary>
    public partial class CannotEstablishVpnConnectionView : UserControl
    {
        public CannotEstablishVpnConnectionView(CannotEstablishVpnConnectionViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
