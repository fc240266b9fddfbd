/*
 * Hosts the Ucp connection-failed balloon and requires a non-null view model for its bindings.
 */
namespace NorveVia.Ksde.UI.Balloons.View
{
    using System.Windows.Controls;

    using NorveVia.Ksde.UI.Balloons.ViewModel;
    using NorveVia.UI.Framework.Guards;

    public partial class UcpConnectionFailedView : UserControl
    {
        public UcpConnectionFailedView(UcpConnectionFailedViewModel ucpConnectionFailedViewModel)
        {
            Guard.ArgumentIsNotNull(ucpConnectionFailedViewModel, nameof(ucpConnectionFailedViewModel));

            // This is assigned before InitializeComponent, so bindings created while the markup
            // loads already find the view model.
            DataContext = ucpConnectionFailedViewModel;
            InitializeComponent();
        }
    }
}
