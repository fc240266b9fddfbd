/*
 * Code-behind for a user control that uses Guard to reject a null view model, then loads its XAML
 * and sets that view model as data context.
 */
using NorveVia.Ksde.UI.Balloons.ViewModel;
using NorveVia.Ksde.UI.Resources;
using NorveVia.UI.Framework.Guards;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Ksde.UI.Balloons.View
{
    public partial class LicenseRenewedBalloonView : UserControl
    {
        public LicenseRenewedBalloonView(LicenseRenewedBalloonViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel, nameof(viewModel));

            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
