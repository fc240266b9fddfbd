/*
 * Builds the paid-to-free balloon from its markup and binds it to the supplied view model.
 */
namespace NorveVia.Ksde.UI.Balloons.View
{
    using System.Windows.Controls;

    using NorveVia.Ksde.UI.Balloons.ViewModel;

    public partial class PaidToFreeView : UserControl
    {
        public PaidToFreeView(PaidToFreeViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
