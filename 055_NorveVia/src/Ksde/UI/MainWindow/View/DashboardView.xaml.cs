/*
 * Code-behind for a user control that reports its activation and deactivation to a shared focus
 * service, passing along its owning window once one can be found.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Eka.Optional;
using Option = NorveVia.UI.Core.Option;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.MainWindow.View
{
    public partial class DashboardView : UserControl, IActivationAware
    {
        private readonly ViewFocusService _viewFocusService;

        public DashboardView(ViewFocusService viewFocusService)
        {
            InitializeComponent();
            _viewFocusService = viewFocusService;
        }

        private void ActivateOnLoaded(object sender, RoutedEventArgs e)
        {
            Loaded -= ActivateOnLoaded;
            _viewFocusService.Activate(this);
        }

        public void Activate()
        {
            var window = Window.GetWindow(this);
            if (window != null)
            {
                _viewFocusService.Activate(this, Option.Some(window));
            }
            else
            {
                // Window.GetWindow returns null while the control is not yet in a window's visual
                // tree, so activation is put off until Loaded; the handler removes itself first so
                // later Loaded events do not activate it again, and it calls Activate without a
                // window argument.
                Loaded += ActivateOnLoaded;
            }
        }

        public void Deactivate()
        {
            _viewFocusService.Deactivate(this);
        }
    }
}
