/*
 * Code-behind for a WPF alert control that binds its markup to the
 * IncompatibleWebsiteAlertViewModel passed in.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View.IncompatibleWebsite
{
    public sealed partial class IncompatibleWebsiteAlertView : UserControl
    {
        public IncompatibleWebsiteAlertView(IncompatibleWebsiteAlertViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel, nameof(viewModel));
            // This is set before InitializeComponent, so the bindings resolve against this view
            // model as they are created.
            DataContext = viewModel;

            InitializeComponent();
        }
    }
}
