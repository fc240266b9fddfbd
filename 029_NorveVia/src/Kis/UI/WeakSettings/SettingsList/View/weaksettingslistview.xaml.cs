/*
 * Code-behind for a user control that takes part in activation. Activate and Deactivate pass the
 * control itself to the injected ViewFocusService. The service is checked for null before the
 * markup loads, and no other logic runs here.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.WeakSettings.SettingsList.View
{
    public partial class WeakSettingsListView : UserControl, IActivationAware
    {
        private readonly ViewFocusService _viewFocusService;
        
        public WeakSettingsListView(ViewFocusService viewFocusService)
        {
            Guard.ArgumentIsNotNull(viewFocusService, null, nameof(viewFocusService));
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
