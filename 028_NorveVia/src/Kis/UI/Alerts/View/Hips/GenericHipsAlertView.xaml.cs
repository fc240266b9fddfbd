namespace NorveVia.Kis.UI.Alerts.View.Hips
{
    using System.Windows.Controls;

    using NorveVia.Kis.UI.Alerts.ViewModel.Hips;

    using NorveVia.UI.Framework.Guards;

    public partial class GenericHipsAlertView : UserControl
    {
        public GenericHipsAlertView(GenericHipsAlertViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel);
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
