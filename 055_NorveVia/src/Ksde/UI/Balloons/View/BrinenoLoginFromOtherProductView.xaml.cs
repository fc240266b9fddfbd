/*
 * Code-behind for a user control that loads its XAML and then sets the given
 * BrinenoLoginFromOtherProductViewModel as its data context, without a null check.
 */
using NorveVia.Ksde.UI.Balloons.ViewModel;
using NorveVia.Ksde.UI.Resources;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Ksde.UI.Balloons.View
{
    /// <summary>
    /// Interaction logic for BrinenoLoginFromOtherProductView.xaml
    /// </summary>
    public partial class BrinenoLoginFromOtherProductView : UserControl
    {
        public BrinenoLoginFromOtherProductView(BrinenoLoginFromOtherProductViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
