/*
 * Binds the renewal code activation alert control to the view model it receives through the
 * constructor.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View
{
    public partial class RenewalCodeActivationAlertView : UserControl
    {
        public RenewalCodeActivationAlertView(RenewalCodeActivationAlertViewModel renewalCodeActivationAlertViewModel)
        {
            renewalCodeActivationAlertViewModel.ArgumentIsNotNull("renewalCodeActivationAlertViewModel");

            // Set before InitializeComponent, so the XAML's elements inherit it while they are
            // built.
            DataContext = renewalCodeActivationAlertViewModel;
            InitializeComponent();
        }
    }
}
