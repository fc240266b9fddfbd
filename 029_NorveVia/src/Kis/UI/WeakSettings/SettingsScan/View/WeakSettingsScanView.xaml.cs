/*
 * Code-behind for a user control that passes its activation and deactivation to a view focus
 * service, giving the control itself as the argument each time.
 */
using System.Windows.Controls;

using NorveVia.UI.Common;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.WeakSettings.SettingsScan.View
{
    public partial class WeakSettingsScanView
        : UserControl,
          IActivationAware
    {
        private readonly ViewFocusService _viewFocusService;

        public WeakSettingsScanView(
            ViewFocusService viewFocusService
            )
        {
            // The service is checked before the XAML loads, so Activate and Deactivate use the
            // field without further checks.
            Guard.ArgumentIsNotNull(viewFocusService, nameof(viewFocusService));
            _viewFocusService = viewFocusService;

            InitializeComponent();
        }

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
