/*
 * Code-behind for the regional-info waiting view. It is marked INavigatableInBlockedMode and only
 * loads its XAML.
 */
namespace NorveVia.Ksde.UI.Tutorial.View
{
    using System.Windows.Controls;
    using Services.ViewNavigation;

    public partial class VpnProviderInfoWaitingView : UserControl, INavigatableInBlockedMode
    {
        public VpnProviderInfoWaitingView()
        {
            InitializeComponent();
        }
    }
}
