/*
 * WPF page that loads its markup and forwards each activation and deactivation it receives through
 * IActivationAware to an injected focus service, passing itself as the argument.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.PerformanceTools.View.SpeedUpComputer
{
    public partial class SpeedUpComputerPage : UserControl, IActivationAware, IComponentConnector
    {
        private readonly ViewFocusService _viewFocusService;

        public SpeedUpComputerPage(ViewFocusService viewFocusService)
        {
            // The service is checked before it is stored, because Activate and Deactivate use the
            // field without a null check of their own.
            Guard.ArgumentIsNotNull(viewFocusService, null, nameof(viewFocusService));
            _viewFocusService = viewFocusService;
            InitializeComponent();
        }

        /// <summary>
        /// Deactivate mirrors this, handing the same page instance to the service.
        /// </summary>
        public void Activate()
        {
            _viewFocusService.Activate(this);
        }

        public void Deactivate()
        {
            _viewFocusService.Deactivate(this);
        }
    }
}
