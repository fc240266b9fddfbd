/*
 * Code-behind for a user control that uses Guard to reject a null view model before loading the
 * XAML. It then sets that view model as the data context for its bindings.
 */
using NorveVia.Ksde.UI.Balloons.ViewModel;
using NorveVia.UI.Framework.Guards;
using System.Windows.Controls;

namespace NorveVia.Ksde.UI.Balloons.View
{
    public partial class ConnectedToBrinenoBalloonView : UserControl
    {
        public ConnectedToBrinenoBalloonView(ConnectedToBrinenoBalloonViewModel connectedToBrinenoBalloonViewModel)
        {
            Guard.ArgumentIsNotNull(connectedToBrinenoBalloonViewModel, nameof(connectedToBrinenoBalloonViewModel));

            InitializeComponent();
            DataContext = connectedToBrinenoBalloonViewModel;
        }
    }
}
